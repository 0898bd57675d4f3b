/*
 * Presents a natively stored list of doubles as an IEnumerable<double>, forwarding size, indexed
 * read, append and clear through the held handle. Each call is followed by GC.KeepAlive so the
 * wrapper outlives the native call. The finalizer releases the handle and zeroes the field, so
 * later checks see it as gone.
 */
using System.Collections.Generic; // for IEnumerable<>;
using System.Linq; // for IEnumerable<>.Cast();

namespace BradaTo.SDK {
	public partial class Array_Float64 : System.Collections.Generic.IEnumerable<double> {
		public System.Collections.Generic.IEnumerator<double> GetEnumerator() {
			// Size is sampled once at the start, so a list of 3 yields indexes 0, 1 and 2 even if
			// values are appended meanwhile.
			for (int iter = 0, iEnd = Size(); iter < iEnd; iter++) yield return this.GetAt(iter);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public int Size() {
			var ret = Djinee.Array_Float64_Size(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public double GetAt(int index) {
			var ret = Djinee.Array_Float64_GetAt_IndexT(instance, index);
			System.GC.KeepAlive(this);
			return ret;
		}

		public void Add(double newItem) {
			Djinee.Array_Float64_Add_Float64(this.instance, newItem);
			System.GC.KeepAlive(this);
		}

		public void Clear() {
			Djinee.Array_Float64_Clear(instance);
			System.GC.KeepAlive(this);
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal Array_Float64(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~Array_Float64() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.Array_Float64_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static Array_Float64? Get() {
				var shared = new Array_Float64(Djinee.Array_Float64_DefaultCTR());
				return shared;
			}
		}
#pragma warning restore 1591
	}
}
