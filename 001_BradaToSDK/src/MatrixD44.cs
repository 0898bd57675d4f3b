/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class MatrixD44
	{
        #region Static Methods

		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native 4x4 matrix handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; outside code creates matrices through Factory.Get.
		/// </summary>
		internal MatrixD44(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// On finalization, releases the native matrix once and clears the handle.
		/// </summary>
		~MatrixD44()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.MatrixD44_Release(this.instance);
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
