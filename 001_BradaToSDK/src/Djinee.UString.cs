namespace BradaTo.SDK {
	public partial class UString {
		/// <summary>
		/// Represent as L-value for reading; otherwise implementation is Djinee-specific
		/// </summary>
		public static implicit operator string(UString str) {
			// The returned string is a managed copy, so it stays valid after this wrapper's native
			// handle is released.
			var ret = System.Runtime.InteropServices.Marshal.PtrToStringUni(str.AsWCharPtr());
			System.GC.KeepAlive(str);
			return ret;
		}

		/// <summary>
		/// Represent as R-value from literal, string var, etc; otherwise implementaiion is Djinee-specific
		/// </summary>
		public static implicit operator UString(string str) {
			// https://docs.microsoft.com/en-us/dotnet/api/system.string?view=netframework-4.8#converting-a-string-to-an-array-of-unicode-characters-or-code-points
			// https://docs.microsoft.com/en-us/dotnet/api/system.runtime.interopservices.marshal.stringtohglobaluni?view=netframework-4.8
			System.IntPtr global = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(str);
			// https://docs.microsoft.com/en-us/dotnet/api/system.string?view=netframework-4.8#platform-invoke-and-unicode-characters-or-code-points
			System.IntPtr native = Djinee.UString_Get_wchar_t(global);

			// The temporary global buffer is freed only after the native call returns, because
			// UString_Get_wchar_t reads from it; freeing it earlier would hand the engine freed
			// memory.
			var ret = new UString(native);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(global);
			return ret;
		}

		public string Content { get { return this; } }

		public override string ToString() {
			return this;
		}

		/// <summary>
		/// Use with caution.  This is for use with WcharString_t - and native - will break if Djinee build is configured differently for WCHAR_TYPE
		/// </summary>
		public System.IntPtr AsWCharPtr() {
			var ret = Djinee.UString_AsWCharPtr(instance);
			// Without KeepAlive the finalizer could release the handle while the native call is
			// still running, since this is not used after the handle is read.
			System.GC.KeepAlive(this);
			return ret;
		}

		public bool IsEmpty() {
			var ret = Djinee.UString_IsEmpty(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public static UString? Empty() {
			var native = Djinee.UString_Empty();
			// A zero handle maps to null instead of a wrapper, because the constructor asserts the
			// handle is non-zero.
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			return ret;
		}

		public System.IntPtr Djinee_GetData() {
			var ret = Djinee.UString_Djinee_GetData(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal UString(System.IntPtr native) {
			// Every wrapper owns exactly one non-zero handle, and its finalizer releases that
			// handle once.
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~UString() {
			// The handle is cleared after release, so a second pass through the finalizer never
			// releases it twice.
			if (System.IntPtr.Zero != this.instance) {
				Djinee.UString_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static UString? Get() {
				return new UString(Djinee.UString_DefaultCTR());
			}
			public static UString? Get(System.IntPtr ptr) {
				return new UString(Djinee.UString_Get_wchar_t(ptr));
			}
		}
#pragma warning restore 1591
	}
}
