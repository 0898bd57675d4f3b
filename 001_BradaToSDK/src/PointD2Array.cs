/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class PointD2Array
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native handle; IntPtr.Zero means no array is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal constructor; the pointer must be non-zero.
		/// </summary>
		internal PointD2Array(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Releases the native 2D point array when the wrapper is finalized, then zeroes the
		/// handle.
		/// </summary>
		~PointD2Array()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.PointD2Array_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region  Header Class Members
		#endregion //  Header Class Members
	}
}
