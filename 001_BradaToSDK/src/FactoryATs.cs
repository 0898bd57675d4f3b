/*!
	This file is generated automatically.
	Don't modify it!
*/

using System;

namespace BradaTo.SDK
{
    public partial class PointD3
    {
		/// <summary>
		/// The constructor is internal, so code outside the assembly creates points through these
		/// Get methods or through Zero.
		/// </summary>
		static public class Factory
		{
			static public PointD3 Get()
			{
				// The native pointer is wrapped without a zero check, unlike Zero(). The
				// constructor's ILog.Assert is the only guard.
				System.IntPtr native = Djinee.PointD3_DefaultCTR();
				PointD3 result = new PointD3(native);
				return result;
			}

			/// <summary>
			/// Builds the point natively from its three coordinates in one call.
			/// </summary>
			static public PointD3 Get(double x, double y, double z)
			{
				System.IntPtr native = Djinee.PointD3_Get_double_double_double(x, y, z);
				PointD3 result = new PointD3(native);
				return result;
			}

		}
    }

    public partial class VectorD2
    {
		static public class Factory
		{
			/// <summary>
			/// Default native construction, with the same lack of a zero check as the other Get
			/// methods.
			/// </summary>
			static public VectorD2 Get()
			{
				System.IntPtr native = Djinee.VectorD2_DefaultCTR();
				VectorD2 result = new VectorD2(native);
				return result;
			}

			/// <summary>
			/// Builds the vector natively from x and y.
			/// </summary>
			static public VectorD2 Get(double x, double y)
			{
				System.IntPtr native = Djinee.VectorD2_Get_double_double(x, y);
				VectorD2 result = new VectorD2(native);
				return result;
			}

		}
    }

    public partial class VectorD3
    {
		static public class Factory
		{
			/// <summary>
			/// Default-constructed vector; the pointer goes straight to the constructor.
			/// </summary>
			static public VectorD3 Get()
			{
				System.IntPtr native = Djinee.VectorD3_DefaultCTR();
				VectorD3 result = new VectorD3(native);
				return result;
			}

			/// <summary>
			/// Builds the vector natively from three components in one call.
			/// </summary>
			static public VectorD3 Get(double x, double y, double z)
			{
				System.IntPtr native = Djinee.VectorD3_Get_double_double_double(x, y, z);
				VectorD3 result = new VectorD3(native);
				return result;
			}

		}
    }

    public partial class MatrixD44
    {
		static public class Factory
		{
			/// <summary>
			/// Default-constructed matrix from the native side.
			/// </summary>
			static public MatrixD44 Get()
			{
				System.IntPtr native = Djinee.MatrixD44_DefaultCTR();
				MatrixD44 result = new MatrixD44(native);
				return result;
			}

			/// <summary>
			/// Argument order matches GetAll: each row's three entries, then its tx, ty or tz.
			/// </summary>
			static public MatrixD44 Get(double m00, double m01, double m02, double tx, double m10, double m11, double m12, double ty, double m20, double m21, double m22, double tz)
			{
				System.IntPtr native = Djinee.MatrixD44_Get_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64(m00, m01, m02, tx, m10, m11, m12, ty, m20, m21, m22, tz);
				MatrixD44 result = new MatrixD44(native);
				return result;
			}

		}
    }

    public partial class Color4
    {
		static public class Factory
		{
			/// <summary>
			/// Default-constructed colour.
			/// </summary>
			static public Color4 Get()
			{
				System.IntPtr native = Djinee.Color4_DefaultCTR();
				Color4 result = new Color4(native);
				return result;
			}

			/// <summary>
			/// Channels are passed as doubles, in the order red, green, blue, alpha.
			/// </summary>
			static public Color4 Get(double red, double green, double blue, double alpha)
			{
				System.IntPtr native = Djinee.Color4_Get_Float64_Float64_Float64_Float64(red, green, blue, alpha);
				Color4 result = new Color4(native);
				return result;
			}

		}
    }

    public partial class MatrixD33
    {
		static public class Factory
		{
			/// <summary>
			/// Default constructor only; Inverse also uses it to create its output before the
			/// native call.
			/// </summary>
			static public MatrixD33 Get()
			{
				System.IntPtr native = Djinee.MatrixD33_DefaultCTR();
				MatrixD33 result = new MatrixD33(native);
				return result;
			}

		}
    }

    public partial class PointD2Array
    {
		static public class Factory
		{
			/// <summary>
			/// Creates the native array with its default constructor; fill it with Add.
			/// </summary>
			static public PointD2Array Get()
			{
				System.IntPtr native = Djinee.PointD2Array_DefaultCTR();
				PointD2Array result = new PointD2Array(native);
				return result;
			}

		}
    }

    public partial class PointD3Array
    {
		static public class Factory
		{
			/// <summary>
			/// Default native PointD3Array, filled afterwards through Add.
			/// </summary>
			static public PointD3Array Get()
			{
				System.IntPtr native = Djinee.PointD3Array_DefaultCTR();
				PointD3Array result = new PointD3Array(native);
				return result;
			}

		}
    }

    public partial class VectorD3Array
    {
		static public class Factory
		{
			/// <summary>
			/// Default native VectorD3Array.
			/// </summary>
			static public VectorD3Array Get()
			{
				System.IntPtr native = Djinee.VectorD3Array_DefaultCTR();
				VectorD3Array result = new VectorD3Array(native);
				return result;
			}

		}
    }

    public partial class Array_Polygon3D
    {
		static public class Factory
		{
			/// <summary>
			/// Default native polygon array, enumerable through foreach once filled.
			/// </summary>
			static public Array_Polygon3D Get()
			{
				System.IntPtr native = Djinee.Array_Polygon3D_DefaultCTR();
				Array_Polygon3D result = new Array_Polygon3D(native);
				return result;
			}

		}
    }

    public partial class Guid
    {
		/// <summary>
		/// Within this namespace, Guid means BradaTo.SDK.Guid and shadows System.Guid.
		/// </summary>
		static public class Factory
		{
			/// <summary>
			/// Default-constructed native Guid.
			/// </summary>
			static public Guid Get()
			{
				System.IntPtr native = Djinee.Guid_DefaultCTR();
				Guid result = new Guid(native);
				return result;
			}

			/// <summary>
			/// Copies rhs natively through Guid_Copy_Guid. rhs is kept alive until the copy
			/// returns, and a null rhs throws before the call.
			/// </summary>
			static public Guid Get(Guid rhs)
			{
				System.IntPtr cs_rhs = rhs.instance;
				System.IntPtr native = Djinee.Guid_Copy_Guid(cs_rhs);
				Guid result = new Guid(native);
				System.GC.KeepAlive(rhs);
				return result;
			}

		}
    }

    public partial class CalendarTime
    {
		static public class Factory
		{
			/// <summary>
			/// Also used by TryCreate_FromFormatUString to make its output object before the native
			/// call.
			/// </summary>
			static public CalendarTime Get()
			{
				System.IntPtr native = Djinee.CalendarTime_DefaultCTR();
				CalendarTime result = new CalendarTime(native);
				return result;
			}

		}
    }

    public partial class String
    {
		static public class Factory
		{
			/// <summary>
			/// Default-constructed native String.
			/// </summary>
			static public String Get()
			{
				System.IntPtr native = Djinee.String_DefaultCTR();
				String result = new String(native);
				return result;
			}

			/// <summary>
			/// ptr is handed to the native side unchanged; this wrapper neither reads nor checks
			/// it.
			/// </summary>
			static public String Get(IntPtr ptr)
			{
				System.IntPtr native = Djinee.String_Get_char(ptr);
				String result = new String(native);
				return result;
			}

		}
    }
}
