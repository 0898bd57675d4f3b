/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class Array_Polygon3D
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native handle for this wrapper; IntPtr.Zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal, so outside code gets arrays from Factory.Get. The pointer must be non-zero.
		/// </summary>
		internal Array_Polygon3D(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Finalizer: releases the native array and clears the handle so the release is not
		/// repeated.
		/// </summary>
		~Array_Polygon3D()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Array_Polygon3D_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region  Header Class Members
		#endregion //  Header Class Members
	}
}
