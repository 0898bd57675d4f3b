// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BradaTo.SDK
{
	/// <summary>Array of Data_OLA_Ausleger</summary>
	public class Array_Data_OLA_Ausleger : IEnumerable<Data_OLA_Ausleger>
	{
		/// <summary>Returns IEnumerator for foreach in C#</summary>
		public IEnumerator<Data_OLA_Ausleger> GetEnumerator()
		{
			// Size is read once up front, so changing the array during a foreach gives stale
			// bounds.
			for(int i = 0, iEnd = Size(); i < iEnd; ++i)
			{
				// Items are fetched one native call at a time and can be null.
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
			// KeepAlive keeps the finalizer from freeing the native array during the native call.
			int aRes = Djinee.Array_Data_OLA_Ausleger_Size(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}
	
		/// <summary>Return item at the given index.</summary>
		public Data_OLA_Ausleger GetAt(int index)
		{
			// A zero pointer here means no item and becomes null.
			System.IntPtr aRes = Djinee.Array_Data_OLA_Ausleger_GetAt_IndexT(instance, index);
			Data_OLA_Ausleger ret;
			if(System.IntPtr.Zero == aRes)
			{
				ret = null;
			}
			else
			{
				bool found = false;
				// Reuses the existing managed wrapper for this pointer when there is one, so the
				// same native item maps to one managed object.
				ret = Data_OLA_Ausleger.Factory.Get(out found, aRes);
				// Returned new instances have to be released because the factory retains them,
				// however we also need to clean up the ref we have to balance the implicit
				// ref that comes with a new instance.
				if(found)
				{
					Djinee.Data_OLA_Ausleger_Release(aRes);
				}
			}
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Append an item at the end of the array.</summary>
		public void Add(Data_OLA_Ausleger newItem)
		{
			// Null becomes a zero pointer and is forwarded, not checked here.
			System.IntPtr applyCppInstanceVar0 = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
			Djinee.Array_Data_OLA_Ausleger_Add_Data_OLA_Ausleger(instance, applyCppInstanceVar0);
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
			Djinee.Array_Data_OLA_Ausleger_Clear(instance);
			System.GC.KeepAlive(this);
		}
	
		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// Takes ownership of the one native reference passed in; a zero pointer trips the assert.
		/// </summary>
		internal Array_Data_OLA_Ausleger(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
	
		~Array_Data_OLA_Ausleger() {
			// The pointer is zeroed after release so the release happens only once.
			if (System.IntPtr.Zero != instance)
			{
				Djinee.Array_Data_OLA_Ausleger_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	
		/// <summary>Global static functions and objects of Array_Data_OLA_Ausleger</summary>
		public static class Factory {
			/// <summary>Factory method that creates an empty array.</summary>
			public static Array_Data_OLA_Ausleger Get()
			{
				// The default constructor's reference is kept by the wrapper, so no balancing
				// release is done here.
				System.IntPtr aRes = Djinee.Array_Data_OLA_Ausleger_DefaultCTR();
				// Since we returned a new instance the managed instance is retained in manager, we
				// return a reference to the managed instance here.
				Array_Data_OLA_Ausleger ret = new Array_Data_OLA_Ausleger(aRes);
				return ret;
			}
		}
	}
}
