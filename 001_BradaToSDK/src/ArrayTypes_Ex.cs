/*
 * Extends the native-backed point, vector, matrix, colour and array wrappers with methods that
 * each forward one call to the Djinee native layer, passing the wrapper's instance handle. Every
 * instance method reads the handle, makes the call, and then calls GC.KeepAlive on each wrapper
 * whose handle was passed. That keeps the garbage collector from finalizing a wrapper, and so
 * releasing its native object, while native code still holds the raw pointer. Methods that return
 * an object wrap a non-zero pointer in a new wrapper and return null for IntPtr.Zero.
 * Array_Polygon3D also builds IEnumerable on top of its Size and GetAt calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class PointD3
	{
		/// <summary>
		/// Sets all three coordinates in one native call instead of three separate SetX, SetY and
		/// SetZ calls.
		/// </summary>
		public void Set(double x, double y, double z)
		{
			BradaTo.SDK.Djinee.PointD3_Set_double_double_double(this.instance, x, y, z);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Static, so no handle is passed and no KeepAlive is needed. A zero pointer from the
		/// native side becomes null rather than a wrapper, so callers should check the result.
		/// </summary>
		static public PointD3 Zero()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.PointD3_Zero();
			return (System.IntPtr.Zero == native ? null : new PointD3(native));
		}

		/// <summary>
		/// Returns a raw pointer from the native layer. KeepAlive covers only the call itself, and
		/// nothing here ties how the returned pointer is used to this wrapper's lifetime.
		/// </summary>
		public IntPtr Djinee_GetData()
		{
			IntPtr cs__result = BradaTo.SDK.Djinee.PointD3_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Same shape as Djinee_GetData but goes through the SetData entry point; the pointer is
		/// handed back unchanged.
		/// </summary>
		public System.IntPtr Djinee_SetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.PointD3_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Each getter and setter below makes one native call per component. Reading x, y and z
		/// this way costs three interop calls, whereas Set writes all three at once.
		/// </summary>
		public double GetX()
		{
			double cs__result = BradaTo.SDK.Djinee.PointD3_GetX(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetX(double newX)
		{
			BradaTo.SDK.Djinee.PointD3_SetX_double(this.instance, newX);
			System.GC.KeepAlive(this);
		}

		public double GetY()
		{
			double cs__result = BradaTo.SDK.Djinee.PointD3_GetY(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetY(double newY)
		{
			BradaTo.SDK.Djinee.PointD3_SetY_double(this.instance, newY);
			System.GC.KeepAlive(this);
		}

		public double GetZ()
		{
			double cs__result = BradaTo.SDK.Djinee.PointD3_GetZ(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetZ(double newZ)
		{
			BradaTo.SDK.Djinee.PointD3_SetZ_double(this.instance, newZ);
			System.GC.KeepAlive(this);
		}
	}
	public partial class VectorD2
	{
		/// <summary>
		/// Two-component counterpart of PointD3.Set: both values reach the native object in a
		/// single call.
		/// </summary>
		public void Set(double x, double y)
		{
			BradaTo.SDK.Djinee.VectorD2_Set_double_double(this.instance, x, y);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns null when the native call yields IntPtr.Zero, as PointD3.Zero does.
		/// </summary>
		static public VectorD2 Zero()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.VectorD2_Zero();
			return (System.IntPtr.Zero == native ? null : new VectorD2(native));
		}

		/// <summary>
		/// The raw pointer is passed straight through; this wrapper does not track it after the
		/// call.
		/// </summary>
		public System.IntPtr Djinee_GetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.VectorD2_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public System.IntPtr Djinee_SetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.VectorD2_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Per-component access, one native call for each get or set.
		/// </summary>
		public double GetX()
		{
			double cs__result = BradaTo.SDK.Djinee.VectorD2_GetX(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetX(double newX)
		{
			BradaTo.SDK.Djinee.VectorD2_SetX_double(this.instance, newX);
			System.GC.KeepAlive(this);
		}

		public double GetY()
		{
			double cs__result = BradaTo.SDK.Djinee.VectorD2_GetY(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetY(double newY)
		{
			BradaTo.SDK.Djinee.VectorD2_SetY_double(this.instance, newY);
			System.GC.KeepAlive(this);
		}
	}
	public partial class VectorD3
	{
		/// <summary>
		/// Writes x, y and z in one native call.
		/// </summary>
		public void Set(double x, double y, double z)
		{
			BradaTo.SDK.Djinee.VectorD3_Set_double_double_double(this.instance, x, y, z);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Static; a zero pointer from the native side becomes null.
		/// </summary>
		static public VectorD3 Zero()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.VectorD3_Zero();
			return (System.IntPtr.Zero == native ? null : new VectorD3(native));
		}

		/// <summary>
		/// Raw pointer passed through unchanged, as with the point and 2D vector wrappers.
		/// </summary>
		public IntPtr Djinee_GetData()
		{
			IntPtr cs__result = BradaTo.SDK.Djinee.VectorD3_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public System.IntPtr Djinee_SetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.VectorD3_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// One interop call per component read or written.
		/// </summary>
		public double GetX()
		{
			double cs__result = BradaTo.SDK.Djinee.VectorD3_GetX(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetX(double newX)
		{
			BradaTo.SDK.Djinee.VectorD3_SetX_double(this.instance, newX);
			System.GC.KeepAlive(this);
		}

		public double GetY()
		{
			double cs__result = BradaTo.SDK.Djinee.VectorD3_GetY(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetY(double newY)
		{
			BradaTo.SDK.Djinee.VectorD3_SetY_double(this.instance, newY);
			System.GC.KeepAlive(this);
		}

		public double GetZ()
		{
			double cs__result = BradaTo.SDK.Djinee.VectorD3_GetZ(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void SetZ(double newZ)
		{
			BradaTo.SDK.Djinee.VectorD3_SetZ_double(this.instance, newZ);
			System.GC.KeepAlive(this);
		}
	}
	public partial class MatrixD44
	{
		/// <summary>
		/// Raw pointer from the native matrix; KeepAlive covers only this call.
		/// </summary>
		public IntPtr Djinee_GetData()
		{
			IntPtr cs__result = BradaTo.SDK.Djinee.MatrixD44_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public System.IntPtr Djinee_SetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.MatrixD44_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Fills twelve doubles in the order of the parameter list: each row's three entries,
		/// followed by that row's tx, ty or tz. The caller's values are copied into locals, passed
		/// by ref to the native call, and copied back afterwards. The incoming values are also what
		/// the native side first sees in those locals.
		/// </summary>
		public void GetAll(ref double m00, ref double m01, ref double m02, ref double tx, ref double m10, ref double m11, ref double m12, ref double ty, ref double m20, ref double m21, ref double m22, ref double tz)
		{
			double cs_m00 = m00;
			double cs_m01 = m01;
			double cs_m02 = m02;
			double cs_tx = tx;
			double cs_m10 = m10;
			double cs_m11 = m11;
			double cs_m12 = m12;
			double cs_ty = ty;
			double cs_m20 = m20;
			double cs_m21 = m21;
			double cs_m22 = m22;
			double cs_tz = tz;
			BradaTo.SDK.Djinee.MatrixD44_GetAll_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64(this.instance, ref cs_m00, ref cs_m01, ref cs_m02, ref cs_tx, ref cs_m10, ref cs_m11, ref cs_m12, ref cs_ty, ref cs_m20, ref cs_m21, ref cs_m22, ref cs_tz);
			System.GC.KeepAlive(this);
			// The copy-back hands the caller whatever the native call left in the locals. Without
			// it, the caller's variables would keep the values they were passed in with.
			m00 = cs_m00;
			m01 = cs_m01;
			m02 = cs_m02;
			tx = cs_tx;
			m10 = cs_m10;
			m11 = cs_m11;
			m12 = cs_m12;
			ty = cs_ty;
			m20 = cs_m20;
			m21 = cs_m21;
			m22 = cs_m22;
			tz = cs_tz;
		}
	}
	public partial class Color4
	{
		/// <summary>
		/// Takes all four channels as doubles in one native call.
		/// </summary>
		public void Set(double red, double green, double blue, double alpha)
		{
			BradaTo.SDK.Djinee.Color4_Set_Float64_Float64_Float64_Float64(this.instance, red, green, blue, alpha);
			System.GC.KeepAlive(this);
		}

		public IntPtr Djinee_GetData()
		{
			IntPtr cs__result = BradaTo.SDK.Djinee.Color4_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public System.IntPtr Djinee_SetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.Color4_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// The double getters here and the byte getters further down each query the native object
		/// separately. No conversion between the two forms happens in this wrapper.
		/// </summary>
		public double GetRed()
		{
			double cs__result = BradaTo.SDK.Djinee.Color4_GetRed(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public double GetGreen()
		{
			double cs__result = BradaTo.SDK.Djinee.Color4_GetGreen(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public double GetBlue()
		{
			double cs__result = BradaTo.SDK.Djinee.Color4_GetBlue(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public double GetAlpha()
		{
			double cs__result = BradaTo.SDK.Djinee.Color4_GetAlpha(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Byte form of the red channel, as the native side returns it.
		/// </summary>
		public byte GetRedByte()
		{
			byte cs__result = BradaTo.SDK.Djinee.Color4_GetRedByte(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public byte GetGreenByte()
		{
			byte cs__result = BradaTo.SDK.Djinee.Color4_GetGreenByte(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public byte GetBlueByte()
		{
			byte cs__result = BradaTo.SDK.Djinee.Color4_GetBlueByte(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public byte GetAlphaByte()
		{
			byte cs__result = BradaTo.SDK.Djinee.Color4_GetAlphaByte(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}
	}
	public partial class PointD2Array
	{
		/// <summary>
		/// Each call asks the native array for its count; nothing is cached on the managed side.
		/// </summary>
		public int Size()
		{
			int cs__result = BradaTo.SDK.Djinee.PointD2Array_Size(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Each call creates a new PointD2 wrapper around the pointer returned for that index, so
		/// two calls with the same index give two distinct wrapper objects. The index is not
		/// range-checked here, and a zero pointer comes back as null.
		/// </summary>
		public PointD2 GetAt(int index)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.PointD2Array_GetAt_IndexT(this.instance, index);
			PointD2 cs__result = (System.IntPtr.Zero == native ? null : new PointD2(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// The count is forwarded as an int; negative values are not checked on this side.
		/// </summary>
		public void Reserve(int numElements)
		{
			BradaTo.SDK.Djinee.PointD2Array_Reserve_SizeT(this.instance, numElements);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// newItem.instance is read before the call, so a null newItem throws
		/// NullReferenceException before the native array is touched. The int result is returned as
		/// the native side gives it.
		/// </summary>
		public int Add(PointD2 newItem)
		{
			System.IntPtr cs_newItem = newItem.instance;
			int cs__result = BradaTo.SDK.Djinee.PointD2Array_Add_PointD2(this.instance, cs_newItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
			return cs__result;
		}

		/// <summary>
		/// Empties the array through the native EraseAll entry point; the other array wrappers call
		/// theirs Clear.
		/// </summary>
		public void EraseAll()
		{
			BradaTo.SDK.Djinee.PointD2Array_EraseAll(this.instance);
			System.GC.KeepAlive(this);
		}
	}
	public partial class PointD3Array
	{
		public int Size()
		{
			int cs__result = BradaTo.SDK.Djinee.PointD3Array_Size(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// As in PointD2Array.GetAt, each call gives a fresh wrapper, or null for a zero pointer.
		/// </summary>
		public PointD3 GetAt(int index)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.PointD3Array_GetAt_IndexT(this.instance, index);
			PointD3 cs__result = (System.IntPtr.Zero == native ? null : new PointD3(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public void Reserve(int numElements)
		{
			BradaTo.SDK.Djinee.PointD3Array_Reserve_SizeT(this.instance, numElements);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Same null behaviour as PointD2Array.Add: a null newItem throws before the native call.
		/// </summary>
		public int Add(PointD3 newItem)
		{
			System.IntPtr cs_newItem = newItem.instance;
			int cs__result = BradaTo.SDK.Djinee.PointD3Array_Add_PointD3(this.instance, cs_newItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
			return cs__result;
		}

		public void Clear()
		{
			BradaTo.SDK.Djinee.PointD3Array_Clear(this.instance);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The handle of tForm is read before the call, so a null matrix throws
		/// NullReferenceException. Both the array and the matrix are kept alive until the native
		/// transform returns.
		/// </summary>
		public void TransformAsPoints(MatrixD44 tForm)
		{
			System.IntPtr cs_tForm = tForm.instance;
			BradaTo.SDK.Djinee.PointD3Array_TransformAsPoints_MatrixD44(this.instance, cs_tForm);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(tForm);
		}
	}
	public partial class VectorD3Array
	{
		public int Size()
		{
			int cs__result = BradaTo.SDK.Djinee.VectorD3Array_Size(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Fresh VectorD3 wrapper per call; no index check here.
		/// </summary>
		public VectorD3 GetAt(int index)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.VectorD3Array_GetAt_IndexT(this.instance, index);
			VectorD3 cs__result = (System.IntPtr.Zero == native ? null : new VectorD3(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Unlike Add on the point arrays, this one returns nothing. A null newItem throws before
		/// the native call.
		/// </summary>
		public void Add(VectorD3 newItem)
		{
			System.IntPtr cs_newItem = newItem.instance;
			BradaTo.SDK.Djinee.VectorD3Array_Add_VectorD3(this.instance, cs_newItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
		}

		/// <summary>
		/// Clears the native vector array in one call.
		/// </summary>
		public void Clear()
		{
			BradaTo.SDK.Djinee.VectorD3Array_Clear(this.instance);
			System.GC.KeepAlive(this);
		}
	}
	public partial class Array_Polygon3D:  System.Collections.Generic.IEnumerable<BradaTo.SDK.Polygon3D>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Lazy: nothing runs until the first MoveNext. Size is read once into iEnd, so elements
		/// added during enumeration are not visited. If the array shrinks meanwhile, later GetAt
		/// calls use indices past the new end. Each step yields a new wrapper from GetAt, and that
		/// wrapper can be null.
		/// </summary>
		public System.Collections.Generic.IEnumerator<BradaTo.SDK.Polygon3D> GetEnumerator()
		{
			for (int i = 0, iEnd = Size(); i < iEnd; ++i)
			{
				yield return GetAt(i);
			}
		}

		/// <summary>
		/// The non-generic interface forwards to the generic enumerator, so foreach over
		/// IEnumerable sees the same sequence.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Read once per enumeration by GetEnumerator, and anew by every direct call.
		/// </summary>
		public int Size()
		{
			int cs__result = BradaTo.SDK.Djinee.Array_Polygon3D_Size(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Each call wraps the returned pointer in a new Polygon3D, or gives null for IntPtr.Zero.
		/// </summary>
		public BradaTo.SDK.Polygon3D GetAt(int index)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Array_Polygon3D_GetAt_IndexT(this.instance, index);
			BradaTo.SDK.Polygon3D cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Polygon3D(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// A null newItem throws NullReferenceException before the native call.
		/// </summary>
		public void Add(BradaTo.SDK.Polygon3D newItem)
		{
			System.IntPtr cs_newItem = newItem.instance;
			BradaTo.SDK.Djinee.Array_Polygon3D_Add_Polygon3D(this.instance, cs_newItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
		}

		/// <summary>
		/// Clears through the native layer; an enumerator already running still uses its cached
		/// count.
		/// </summary>
		public void Clear()
		{
			BradaTo.SDK.Djinee.Array_Polygon3D_Clear(this.instance);
			System.GC.KeepAlive(this);
		}
	}
}
