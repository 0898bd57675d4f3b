/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class MatrixD33
	{
        #region Static Methods
		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native matrix handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; matrices come from Factory.Get.
		/// </summary>
		internal MatrixD33(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Frees the native matrix when finalized and zeroes the handle.
		/// </summary>
		~MatrixD33()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.MatrixD33_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region Methods with return types
		/// <summary>
		/// Static: aim is created with MatrixD33.Factory.Get before the call, so it is never null
		/// on return. Its handle goes by reference together with mat's handle. A null mat throws
		/// NullReferenceException before the native call.
		/// </summary>
		static public void Inverse(out BradaTo.SDK.MatrixD33 aim, BradaTo.SDK.MatrixD33 mat)
		{
			aim = BradaTo.SDK.MatrixD33.Factory.Get();
			System.IntPtr cs_aim = aim.instance;
			System.IntPtr cs_mat = mat.instance;
			BradaTo.SDK.Djinee.MatrixD33_Inverse_MatrixD33_MatrixD33(ref cs_aim, cs_mat);
			System.GC.KeepAlive(aim);
			System.GC.KeepAlive(mat);
		}

		/// <summary>
		/// An instance method that also takes mat: the native call receives this matrix's handle as
		/// well as those of mat and p. All four wrappers are kept alive until it returns. aim is a
		/// new PointD2 made before the call.
		/// </summary>
		public void TransformAsPoint(out BradaTo.SDK.PointD2 aim, BradaTo.SDK.MatrixD33 mat, BradaTo.SDK.PointD2 p)
		{
			aim = BradaTo.SDK.PointD2.Factory.Get();
			System.IntPtr cs_aim = aim.instance;
			System.IntPtr cs_mat = mat.instance;
			System.IntPtr cs_p = p.instance;
			BradaTo.SDK.Djinee.MatrixD33_TransformAsPoint_PointD2_MatrixD33_PointD2(this.instance, ref cs_aim, cs_mat, cs_p);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
			System.GC.KeepAlive(mat);
			System.GC.KeepAlive(p);
		}

		/// <summary>
		/// Same argument handling as TransformAsPoint, through the direction entry point.
		/// </summary>
		public void TransformAsDirection(out BradaTo.SDK.PointD2 aim, BradaTo.SDK.MatrixD33 mat, BradaTo.SDK.PointD2 p)
		{
			aim = BradaTo.SDK.PointD2.Factory.Get();
			System.IntPtr cs_aim = aim.instance;
			System.IntPtr cs_mat = mat.instance;
			System.IntPtr cs_p = p.instance;
			BradaTo.SDK.Djinee.MatrixD33_TransformAsDirection_PointD2_MatrixD33_PointD2(this.instance, ref cs_aim, cs_mat, cs_p);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
			System.GC.KeepAlive(mat);
			System.GC.KeepAlive(p);
		}

		#endregion // Methods with return types

		#region Methods without return types

		#endregion // Methods without return types
	}
}
