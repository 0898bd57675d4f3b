// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BradaTo.SDK
{
	/// <summary>Array of Data_OLA_Mast</summary>
	public class Array_Data_OLA_Mast : IEnumerable<Data_OLA_Mast>
	{
		/// <summary>Returns IEnumerator for foreach in C#</summary>
		public IEnumerator<Data_OLA_Mast> GetEnumerator()
		{
			// Size is read once before the loop, so items added or cleared while enumerating are
			// not seen and a shrink makes later GetAt calls run past the end.
			for(int i = 0, iEnd = Size(); i < iEnd; ++i)
			{
				// Each step makes its own native call, so every item is fetched lazily and may
				// come back null for a null native slot.
				yield return GetAt(i);
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>Get the size of the array.</summary>
		public int Size()
		{
			// KeepAlive after the call keeps the finalizer from releasing the native array while
			// the native call still uses the pointer.
			int aRes = Djinee.Array_Data_OLA_Mast_Size(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}
	
		/// <summary>Return item at the given index.</summary>
		public Data_OLA_Mast GetAt(int index)
		{
			System.IntPtr aRes = Djinee.Array_Data_OLA_Mast_GetAt_IndexT(instance, index);
			Data_OLA_Mast ret;
			// A zero pointer maps to null, so callers must handle null items.
			if(System.IntPtr.Zero == aRes)
			{
				ret = null;
			}
			else
			{
				bool found = false;
				// The factory either hands back the managed wrapper already tied to this pointer
				// or makes a new one; either way one managed object per native item.
				ret = Data_OLA_Mast.Factory.Get(out found, aRes);
				// Returned new instances have to be released because the factory retains them,
				// however we also need to clean up the ref we have to balance the implicit
				// ref that comes with a new instance.
				if(found)
				{
					Djinee.Data_OLA_Mast_Release(aRes);
				}
			}
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Append an item at the end of the array.</summary>
		public void Add(Data_OLA_Mast newItem)
		{
			// A null item is passed to the native side as a zero pointer rather than rejected
			// here.
			System.IntPtr applyCppInstanceVar0 = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
			Djinee.Array_Data_OLA_Mast_Add_Data_OLA_Mast(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			// Keep alive the C# instance only if it wasn't null, for consistency with JNI, when
			// we had to extract native object from the given instance, which would crash for null.
			if(null != newItem)
			{
				System.GC.KeepAlive(newItem);
			}
		}
	
		/// <summary>Clear all items in the array.</summary>
		public void Clear()
		{
			Djinee.Array_Data_OLA_Mast_Clear(instance);
			System.GC.KeepAlive(this);
		}
	
		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// The wrapper owns one native reference, which the finalizer gives back exactly once.
		/// </summary>
		internal Array_Data_OLA_Mast(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
	
		~Array_Data_OLA_Mast() {
			// Zeroing the pointer after release keeps a second finalizer pass from releasing
			// twice.
			if (System.IntPtr.Zero != instance)
			{
				Djinee.Array_Data_OLA_Mast_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	
		/// <summary>Global static functions and objects of Array_Data_OLA_Mast</summary>
		public static class Factory {
			/// <summary>Factory method that creates an empty array.</summary>
			public static Array_Data_OLA_Mast Get()
			{
				// The new native array comes with one reference, which the wrapper takes over
				// without an extra release.
				System.IntPtr aRes = Djinee.Array_Data_OLA_Mast_DefaultCTR();
				// Since we returned a new instance the managed instance is retained in manager, we
				// return a reference to the managed instance here.
				Array_Data_OLA_Mast ret = new Array_Data_OLA_Mast(aRes);
				return ret;
			}
		}
	}
}
