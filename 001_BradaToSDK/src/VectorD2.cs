/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class VectorD2
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native 2D vector handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; vectors come from Factory.Get or Zero, with a non-zero pointer.
		/// </summary>
		internal VectorD2(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// When finalized, releases the native vector once and clears the handle.
		/// </summary>
		~VectorD2()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.VectorD2_Release(this.instance);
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
