/*
 * Presents a list of SlotReceipt objects behind a Djinee handle as an IEnumerable.
 * Sequence2.GetItems hands such handles straight to the internal constructor, and Factory.Get
 * makes new ones from the default constructor call. Each list operation forwards instance to its
 * Djinee counterpart and then keeps the wrapper reachable with GC.KeepAlive, because the finalizer
 * releases the handle once the wrapper is collected.
 */
using System;
using System.Collections.Generic;

namespace BradaTo
{
	namespace SDK
	{
		public class Array_SlotReceipt : IEnumerable<SlotReceipt>
		{
			public IEnumerator<SlotReceipt> GetEnumerator()
			{
				// The count is taken before the first GetAt. A size of 0 yields nothing, and a
				// size of 2 yields indexes 0 and 1.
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
				int result = Djinee.Array_SlotReceipt_Size(instance);
				GC.KeepAlive(this);
				return result;
			}

			public SlotReceipt GetAt(int index)
			{
				System.IntPtr result_native = Djinee.Array_SlotReceipt_GetAt_IndexT(instance, index);
				SlotReceipt result;
				// When Djinee returns a zero handle for an index, the element comes back as null
				// instead of a SlotReceipt wrapper.
				if (System.IntPtr.Zero == result_native) {
					result = null;
				} else {
				    bool isDerefed = false;
					result = SlotReceipt.Factory.Get(out isDerefed, result_native);
				    if (isDerefed) { Djinee.SlotReceipt_Release(result_native); }
				}
				GC.KeepAlive(this);
				return result;
			}

			public void Add(
				SlotReceipt newItem
			)
			{
				System.IntPtr newItem_instance = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
				Djinee.Array_SlotReceipt_Add_SlotReceipt(instance, newItem_instance);
				GC.KeepAlive(this);
				if (null != newItem) { GC.KeepAlive(newItem); }
			}

			public void Clear()
			{
				Djinee.Array_SlotReceipt_Clear(instance);
				GC.KeepAlive(this);
			}

			// Required for proper marshaling
			internal System.IntPtr instance = System.IntPtr.Zero;

			internal Array_SlotReceipt(System.IntPtr native)
			{
				// The handle must be non-zero; from here the wrapper holds it until the finalizer
				// releases it.
				ILog.Assert(System.IntPtr.Zero != native);
				instance = native;
			}

			// IDisposable is unsupported
			~Array_SlotReceipt()
			{
				if (System.IntPtr.Zero != instance)
				{
					Djinee.Array_SlotReceipt_Release(instance);
					instance = System.IntPtr.Zero;
				}
			}

			public static class Factory
			{
				public static Array_SlotReceipt Get()
				{
					System.IntPtr self = Djinee.Array_SlotReceipt_DefaultCTR();
					var newObject = new Array_SlotReceipt(self);
					return newObject;
				}
			}
		}
	}
}
