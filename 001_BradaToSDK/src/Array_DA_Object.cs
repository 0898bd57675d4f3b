/*
 * Exposes a native array of DA_Object items to managed code as an IEnumerable, so callers can
 * count, read, append and clear items. Each member makes one Djinee call on the stored handle and
 * then calls GC.KeepAlive. Each read passes the returned handle through DA_Object's factory
 * lookup, and the finalizer releases the array handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace BradaTo.SDK
{
    public class Array_DA_Object : IEnumerable<DA_Object>
    {       
        public IEnumerator<DA_Object> GetEnumerator()
        {
            // Size is read once before the loop. Items added or cleared during iteration therefore
            // do not change the count: with 3 items the loop yields GetAt(0), GetAt(1) and
            // GetAt(2), and each is its own native call.
            int item_count = Size();            
            for (int i = 0, iEnd = item_count; i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        public int Size()
        {
            var result = Djinee.Array_DA_Object_Size(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DA_Object GetAt(int index)
        {
            var result = Djinee.Array_DA_Object_GetAt_IndexT(instance, index);
        
            bool found = false;
            // A zero handle gives null. When the lookup reports found, the handle returned here is
            // released at once and is not kept by this method.
            var prop_result = (IntPtr.Zero != result) ? DA_Object.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.DA_Object_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void Add(DA_Object newItem)
        {
            // A null item is not rejected on this side; it is sent to the native call as a zero
            // handle.
            var param_newItem_nativeHandle = (newItem != null) ? newItem.instance : IntPtr.Zero;
        	Djinee.Array_DA_Object_Add_DA_Object(instance, param_newItem_nativeHandle);
        
            GC.KeepAlive(this);
            if (newItem != null)
            {
            	// Only a non-null item has a handle that its finalizer could release during the
            	// native call, so only that case needs GC.KeepAlive.
            	GC.KeepAlive(newItem);
            }
        }
        public void Clear()
        {
            Djinee.Array_DA_Object_Clear(instance);
        
            GC.KeepAlive(this);
        }
        
        internal IntPtr instance = IntPtr.Zero;
        internal Array_DA_Object(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        ~Array_DA_Object()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_DA_Object_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        public static class Factory
        {
          
        	/// <summary>
        	/// Every call creates a new native array and a new wrapper that owns its handle. There
        	/// is no shared-wrapper lookup here.
        	/// </summary>
        	public static Array_DA_Object Get()
            {
            
        		var result = Djinee.Array_DA_Object_DefaultCTR();
            
        		var managedObject = new Array_DA_Object(result);
            
        		return managedObject;
            }
        }
    }
}
