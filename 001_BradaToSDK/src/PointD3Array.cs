/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class PointD3Array
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native array handle; zero when nothing is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; arrays come from Factory.Get, with a non-zero pointer.
		/// </summary>
		internal PointD3Array(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Frees the native 3D point array on finalization and clears the handle.
		/// </summary>
		~PointD3Array()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.PointD3Array_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region  Header Class Members
		#endregion //  Header Class Members
	}
}
