/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class String
	{
        #region Static Methods
		/// <summary>
		/// In this namespace the keyword string still means System.String, so this converts the
		/// wrapper into a managed copy of the ANSI text at AsCharPtr. KeepAlive comes after
		/// PtrToStringAnsi so the native string cannot be released while it is being copied. A null
		/// wrapper throws at AsCharPtr.
		/// </summary>
		static public implicit operator string(BradaTo.SDK.String str)
		{
			string cs__result = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(str.AsCharPtr());
			System.GC.KeepAlive(str);
			return cs__result;
		}
		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native string handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; outside code uses Factory.Get or Empty.
		/// </summary>
		internal String(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Releases the native string when finalized and clears the handle.
		/// </summary>
		~String()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.String_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region Methods with return types
		/// <summary>
		/// Goes through the implicit conversion above, so the result is a managed copy.
		/// </summary>
		public override string ToString()
		{
			return (string)this;
		}

		/// <summary>
		/// Raw char pointer that the conversion reads; KeepAlive covers only this call.
		/// </summary>
		public IntPtr AsCharPtr()
		{
			IntPtr cs__result = BradaTo.SDK.Djinee.String_AsCharPtr(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public System.Boolean IsEmpty()
		{
			System.Boolean cs__result = BradaTo.SDK.Djinee.String_IsEmpty(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Static, and null if the native side returns a zero pointer.
		/// </summary>
		static public BradaTo.SDK.String Empty()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.String_Empty();
			return (System.IntPtr.Zero == native ? null : new BradaTo.SDK.String(native));
		}

		public System.IntPtr Djinee_GetData()
		{
			System.IntPtr cs__result = BradaTo.SDK.Djinee.String_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
			return cs__result;
		}

		#endregion // Methods with return types

		#region Methods without return types

		#endregion // Methods without return types
	}
}
