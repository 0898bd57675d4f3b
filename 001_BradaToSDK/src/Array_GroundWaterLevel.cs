/*
 * Gives managed code a list view over a native array of GroundWaterLevel handles, with the same
 * Size, GetAt, Add and Clear calls as the Borehole array. The for-loop enumerator indexes through
 * GetAt, so foreach needs no copy of the data. Each item handle that comes back is wrapped through
 * GroundWaterLevel.Factory. The wrapper owns its array handle from construction until the
 * finalizer releases it.
 */
using System;

namespace BradaTo.SDK
{
	public class Array_GroundWaterLevel : System.Collections.Generic.IEnumerable<GroundWaterLevel>, System.Collections.IEnumerable
	{
		public System.Collections.Generic.IEnumerator<GroundWaterLevel> GetEnumerator()
		{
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
			int result_ = Djinee.Array_GroundWaterLevel_Size (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public BradaTo.SDK.GroundWaterLevel GetAt (int index) {
			IntPtr result_cppref = Djinee.Array_GroundWaterLevel_GetAt_IndexT (instance, index);
			BradaTo.SDK.GroundWaterLevel result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = GroundWaterLevel.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.GroundWaterLevel_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public void Add (GroundWaterLevel newItem) {
			// A null item is not rejected here. IntPtr.Zero is passed on, and the native side
			// decides what happens.
			IntPtr __newItem__cppref = newItem != null ? newItem.instance : IntPtr.Zero;
			Djinee.Array_GroundWaterLevel_Add_GroundWaterLevel (instance, __newItem__cppref);
			GC.KeepAlive(this);GC.KeepAlive(newItem);
		}

		public void Clear () {
			Djinee.Array_GroundWaterLevel_Clear (instance);
			GC.KeepAlive(this);
		}

        internal IntPtr instance = IntPtr.Zero;
        internal Array_GroundWaterLevel(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Array_GroundWaterLevel()
        {
            // The handle is zeroed after release so that a second pass through this finalizer does
            // nothing.
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_GroundWaterLevel_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public static class Factory
		{
			public static Array_GroundWaterLevel Get () {;
				IntPtr result_cppref = Djinee.Array_GroundWaterLevel_DefaultCTR ();
				Array_GroundWaterLevel result_ = new Array_GroundWaterLevel(result_cppref);
                return result_;
			}
		}
	}
}
