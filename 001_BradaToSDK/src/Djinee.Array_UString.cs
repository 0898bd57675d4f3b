/*
 * Exposes a native list of UString values as an IEnumerable<UString>. Reads wrap each returned
 * pointer in a new UString. Add passes an existing UString's handle to native code. GC.KeepAlive
 * after each call keeps both list and item reachable until native code is done with their handles,
 * and the finalizer releases the list handle.
 */
using System.Collections.Generic; // for IEnumerable<>;
using System.Linq; // for IEnumerable<>.Cast();

namespace BradaTo.SDK {
	public partial class Array_UString : System.Collections.Generic.IEnumerable<UString> {
		public System.Collections.Generic.IEnumerator<UString> GetEnumerator() {
			// The loop bound comes from one Size() call; an element whose native pointer is zero
			// is yielded as null.
			for (int iter = 0, iEnd = Size(); iter < iEnd; iter++) yield return this.GetAt(iter);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public int Size() {
			var ret = Djinee.Array_UString_Size(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetAt(int index) {
			var native = Djinee.Array_UString_GetAt_IndexT(instance, index);
			// A zero native pointer is turned into null instead of reaching the UString
			// constructor's non-zero assert.
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public void Add(UString? newItem) {
			// A null argument throws NullReferenceException at this dereference, before the native
			// append.
			var param1_instance = newItem!.instance;
			Djinee.Array_UString_Add_UString(this.instance, param1_instance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
		}

		public void Clear() {
			Djinee.Array_UString_Clear(instance);
			System.GC.KeepAlive(this);
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal Array_UString(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~Array_UString() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.Array_UString_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static Array_UString? Get() {
				var shared = new Array_UString(Djinee.Array_UString_DefaultCTR());
				return shared;
			}
		}
#pragma warning restore 1591
	}
}
