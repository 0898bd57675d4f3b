/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class Color4
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native colour handle; zero means no native object is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; colours come from Color4.Factory.Get, and the pointer must be non-zero.
		/// </summary>
		internal Color4(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// On finalization, frees the native colour once and clears the handle so a later check
		/// finds nothing to free.
		/// </summary>
		~Color4()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Color4_Release(this.instance);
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
