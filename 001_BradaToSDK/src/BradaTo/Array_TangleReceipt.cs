/*
 * Presents a Djinee-held list of TangleReceipt objects as an IEnumerable. Size, indexed read,
 * append and clear are all done by Djinee calls on the handle in instance. After each call
 * GC.KeepAlive keeps the wrapper reachable until the call has returned, and for Add the item too.
 * Factory.Get wraps a new handle from the default constructor call.
 */
using System;
using System.Collections.Generic;

namespace BradaTo
{
	namespace SDK
	{
		public class Array_TangleReceipt : IEnumerable<TangleReceipt>
		{
			public IEnumerator<TangleReceipt> GetEnumerator()
			{
				for (int i = 0, iEnd = Size(); i < iEnd; ++i)
				{
					// Enumeration reads by index up to the size taken at the start, so each step
					// is one Djinee call through GetAt.
					yield return GetAt(i);
				}
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}


			public int Size()
			{
				int result = Djinee.Array_TangleReceipt_Size(instance);
				GC.KeepAlive(this);
				return result;
			}

			public TangleReceipt GetAt(int index)
			{
				System.IntPtr result_native = Djinee.Array_TangleReceipt_GetAt_IndexT(instance, index);
				TangleReceipt result;
				if (System.IntPtr.Zero == result_native) {
					result = null;
				} else {
				    bool isDerefed = false;
					// The factory produces the wrapper; if it reports isDerefed, the raw handle is
					// released right away.
					result = TangleReceipt.Factory.Get(out isDerefed, result_native);
				    if (isDerefed) { Djinee.TangleReceipt_Release(result_native); }
				}
				GC.KeepAlive(this);
				return result;
			}

			public void Add(
				TangleReceipt newItem
			)
			{
				System.IntPtr newItem_instance = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
				Djinee.Array_TangleReceipt_Add_TangleReceipt(instance, newItem_instance);
				GC.KeepAlive(this);
				if (null != newItem) { GC.KeepAlive(newItem); }
			}

			public void Clear()
			{
				Djinee.Array_TangleReceipt_Clear(instance);
				GC.KeepAlive(this);
			}

			// Required for proper marshaling
			internal System.IntPtr instance = System.IntPtr.Zero;

			internal Array_TangleReceipt(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				instance = native;
			}

			// IDisposable is unsupported
			~Array_TangleReceipt()
			{
				if (System.IntPtr.Zero != instance)
				{
					// Zeroing the field after the release leaves this wrapper with no handle it
					// could release a second time.
					Djinee.Array_TangleReceipt_Release(instance);
					instance = System.IntPtr.Zero;
				}
			}

			public static class Factory
			{
				public static Array_TangleReceipt Get()
				{
					System.IntPtr self = Djinee.Array_TangleReceipt_DefaultCTR();
					var newObject = new Array_TangleReceipt(self);
					return newObject;
				}
			}
		}
	}
}
