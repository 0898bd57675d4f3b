/*
 * Wraps a native list of unsigned 32-bit integers as an IEnumerable<uint>. Size, read, append and
 * clear each forward the held handle and then keep the wrapper alive past the call. The finalizer
 * returns the handle to native release and zeroes the field.
 */
using System.Collections.Generic; // for IEnumerable<>;
using System.Linq; // for IEnumerable<>.Cast();

namespace BradaTo.SDK {
	public partial class Array_UInt32 : System.Collections.Generic.IEnumerable<uint> {
		public System.Collections.Generic.IEnumerator<uint> GetEnumerator() {
			// Size() is read once, so enumeration of a 2-element list calls GetAt(0) and GetAt(1)
			// regardless of later appends.
			for (int iter = 0, iEnd = Size(); iter < iEnd; iter++) yield return this.GetAt(iter);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public int Size() {
			var ret = Djinee.Array_UInt32_Size(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public uint GetAt(int index) {
			var ret = Djinee.Array_UInt32_GetAt_IndexT(instance, index);
			System.GC.KeepAlive(this);
			return ret;
		}

		public void Add(uint newItem) {
			Djinee.Array_UInt32_Add_UInt32(this.instance, newItem);
			System.GC.KeepAlive(this);
		}

		public void Clear() {
			Djinee.Array_UInt32_Clear(instance);
			System.GC.KeepAlive(this);
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		/// <summary>
		/// The handle must be non-zero, as the assert checks, and this wrapper owns its release.
		/// </summary>
		internal Array_UInt32(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~Array_UInt32() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.Array_UInt32_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static Array_UInt32? Get() {
				var shared = new Array_UInt32(Djinee.Array_UInt32_DefaultCTR());
				return shared;
			}
		}
#pragma warning restore 1591
	}
}
