/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class VectorD3
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native 3D vector handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; vectors come from Factory.Get, Zero, or VectorD3Array.GetAt.
		/// </summary>
		internal VectorD3(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Finalizer frees the native vector and zeroes the handle so it is not freed again.
		/// </summary>
		~VectorD3()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.VectorD3_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region Methods with return types

        #endregion // Methods with return types

		#region Methods without return types

		#endregion // Methods without return types
	}
}
