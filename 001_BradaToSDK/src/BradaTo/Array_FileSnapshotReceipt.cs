/*
 * Exposes a Djinee-held list of FileSnapshotReceipt objects as an enumerable collection. Size,
 * GetAt, Add and Clear each pass the handle in instance to the matching Djinee call. Each then
 * calls GC.KeepAlive(this), so the finalizer that releases the handle cannot run while that call
 * still uses it. Factory.Get wraps a handle from the default constructor call, and the internal
 * constructor accepts any existing non-zero handle.
 */
using System;
using System.Collections.Generic;

namespace BradaTo
{
	namespace SDK
	{
		public class Array_FileSnapshotReceipt : IEnumerable<FileSnapshotReceipt>
		{
			public IEnumerator<FileSnapshotReceipt> GetEnumerator()
			{
				// Size is read once before the loop. A list of 3 yields GetAt(0), GetAt(1) and
				// GetAt(2), and items added while enumerating are not visited.
				for (int i = 0, iEnd = Size(); i < iEnd; ++i)
				{
					yield return GetAt(i);
				}
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}


			public int Size()
			{
				int result = Djinee.Array_FileSnapshotReceipt_Size(instance);
				GC.KeepAlive(this);
				return result;
			}

			public FileSnapshotReceipt GetAt(int index)
			{
				System.IntPtr result_native = Djinee.Array_FileSnapshotReceipt_GetAt_IndexT(instance, index);
				FileSnapshotReceipt result;
				// A zero handle for this index becomes a null element, not a wrapper.
				if (System.IntPtr.Zero == result_native) {
					result = null;
				} else {
				    bool isDerefed = false;
					result = FileSnapshotReceipt.Factory.Get(out isDerefed, result_native);
				    // The raw handle is released here only when the factory sets isDerefed;
				    // otherwise this method leaves it alone.
				    if (isDerefed) { Djinee.FileSnapshotReceipt_Release(result_native); }
				}
				GC.KeepAlive(this);
				return result;
			}

			public void Add(
				FileSnapshotReceipt newItem
			)
			{
				// A null item reaches Djinee as a zero handle, so only a real item has to be kept
				// alive past the call.
				System.IntPtr newItem_instance = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
				Djinee.Array_FileSnapshotReceipt_Add_FileSnapshotReceipt(instance, newItem_instance);
				GC.KeepAlive(this);
				if (null != newItem) { GC.KeepAlive(newItem); }
			}

			public void Clear()
			{
				Djinee.Array_FileSnapshotReceipt_Clear(instance);
				GC.KeepAlive(this);
			}

			// Required for proper marshaling
			internal System.IntPtr instance = System.IntPtr.Zero;

			internal Array_FileSnapshotReceipt(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				instance = native;
			}

			// IDisposable is unsupported
			~Array_FileSnapshotReceipt()
			{
				if (System.IntPtr.Zero != instance)
				{
					Djinee.Array_FileSnapshotReceipt_Release(instance);
					instance = System.IntPtr.Zero;
				}
			}

			public static class Factory
			{
				public static Array_FileSnapshotReceipt Get()
				{
					System.IntPtr self = Djinee.Array_FileSnapshotReceipt_DefaultCTR();
					var newObject = new Array_FileSnapshotReceipt(self);
					return newObject;
				}
			}
		}
	}
}
