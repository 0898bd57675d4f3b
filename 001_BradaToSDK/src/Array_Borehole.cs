/*
 * Wraps a native array of Borehole handles so managed code can count, index, append, clear and
 * enumerate it. Size, GetAt, Add and Clear each pass the stored handle to a matching Djinee call
 * and then call GC.KeepAlive, so the finalizer cannot release the handle while a call is still
 * running. Enumeration is built on Size and GetAt. New arrays come from Factory.Get, and the
 * finalizer releases the handle once.
 */
using System;

namespace BradaTo.SDK
{
	public class Array_Borehole : System.Collections.Generic.IEnumerable<Borehole>, System.Collections.IEnumerable
	{
		public System.Collections.Generic.IEnumerator<Borehole> GetEnumerator()
		{
			// Size is read only once, so for a 3-item array the loop asks for GetAt(0), GetAt(1)
			// and GetAt(2), even if the array changes during the loop.
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
			{
				yield return GetAt(i);
			}
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public 
		int Size () {
			int result_ = Djinee.Array_Borehole_Size (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public BradaTo.SDK.Borehole GetAt (int index) {
			IntPtr result_cppref = Djinee.Array_Borehole_GetAt_IndexT (instance, index);
			BradaTo.SDK.Borehole result_ = null;
			// A zero pointer becomes null. Otherwise the factory wraps the pointer, and the extra
			// native reference is released here when the factory sets releaseRef_.
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = Borehole.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.Borehole_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public void Add (Borehole newItem) {
			IntPtr __newItem__cppref = newItem != null ? newItem.instance : IntPtr.Zero;
			Djinee.Array_Borehole_Add_Borehole (instance, __newItem__cppref);
			GC.KeepAlive(this);GC.KeepAlive(newItem);
		}

		public void Clear () {
			Djinee.Array_Borehole_Clear (instance);
			GC.KeepAlive(this);
		}

        internal IntPtr instance = IntPtr.Zero;
        internal Array_Borehole(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Array_Borehole()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_Borehole_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public static class Factory
		{
			public static Array_Borehole Get () {;
				// Each call builds a new, empty native array through the default constructor, with
				// no shared or cached instance.
				IntPtr result_cppref = Djinee.Array_Borehole_DefaultCTR ();
				Array_Borehole result_ = new Array_Borehole(result_cppref);
                return result_;
			}
		}
	}
}
