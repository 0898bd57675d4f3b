/*
 * Wraps a natively held list of integer lists behind a managed handle, so callers can size, index,
 * append, clear and enumerate it with foreach or LINQ. Every member passes the stored handle to a
 * matching Djinee entry point and then calls GC.KeepAlive. That keeps the wrapper reachable until
 * the native call returns, so the finalizer cannot release the handle mid-call.
 */
using System.Collections.Generic; // for IEnumerable<>;
using System.Linq; // for IEnumerable<>.Cast();

namespace BradaTo.SDK {
	public partial class Array_Array_Int32 : System.Collections.Generic.IEnumerable<Array_Int32> {
		public System.Collections.Generic.IEnumerator<Array_Int32> GetEnumerator() {
			// The count is read once before the loop, so items appended during enumeration are not
			// visited; each element comes from GetAt and may be null.
			for (int iter = 0, iEnd = Size(); iter < iEnd; iter++) yield return this.GetAt(iter);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public int Size() {
			var ret = Djinee.Array_Array_Int32_Size(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public Array_Int32? GetAt(int index) {
			var native = Djinee.Array_Array_Int32_GetAt_IndexT(instance, index);
			// A zero pointer from native becomes null instead of a wrapper, because the
			// constructor asserts a non-zero handle.
			Array_Int32? ret = ((System.IntPtr.Zero != native)) ? new Array_Int32(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public void Add(Array_Int32? newItem) {
			// The null-forgiving dereference means a null item throws NullReferenceException
			// before any native call is made.
			var param1_instance = newItem!.instance;
			Djinee.Array_Array_Int32_Add_Array_Int32(this.instance, param1_instance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
		}

		public void Clear() {
			Djinee.Array_Array_Int32_Clear(instance);
			System.GC.KeepAlive(this);
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal Array_Array_Int32(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~Array_Array_Int32() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.Array_Array_Int32_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static Array_Array_Int32? Get() {
				var shared = new Array_Array_Int32(Djinee.Array_Array_Int32_DefaultCTR());
				return shared;
			}
		}
#pragma warning restore 1591
	}
}
