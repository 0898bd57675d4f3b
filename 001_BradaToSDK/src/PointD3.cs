/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class PointD3
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native point handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; points come from Factory.Get, Zero, or array GetAt calls.
		/// </summary>
		internal PointD3(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Finalizer frees the native point and clears the handle so it is not freed twice.
		/// </summary>
		~PointD3()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.PointD3_Release(this.instance);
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
