/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class VectorD3Array
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native array handle; IntPtr.Zero when none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; arrays come from Factory.Get, and the pointer must be non-zero.
		/// </summary>
		internal VectorD3Array(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Releases the native vector array on finalization and clears the handle.
		/// </summary>
		~VectorD3Array()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.VectorD3Array_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region  Header Class Members
		#endregion //  Header Class Members
	}
}
