/*
 * Wraps a native BIMObject array as a managed enumerable. Every member passes the stored native
 * pointer to a Djinee function and then calls GC.KeepAlive, so the wrapper cannot be finalized and
 * its pointer released while native code still uses it. Factory.Get creates an empty native array.
 * Items read back through GetAt are resolved through BIMObject.Factory. The finalizer releases the
 * array pointer.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_BIMObject: IEnumerable<BIMObject>
    {
        // IEnumerable
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<BIMObject> GetEnumerator() {
            // Size is read once, when iteration starts, so items added during enumeration are not
            // visited.
            for (int i=0, iEnd=Size(); i<iEnd; ++i) {
                yield return GetAt(i);
            }
        }

        public int Size() 
        {
            unsafe 
            {
                int cs_result = Djinee.Array_BIMObject_Size(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        public BIMObject GetAt(int index) 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.Array_BIMObject_GetAt_IndexT(this.instance, index);
                BIMObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // When found is true, the factory already tracks this native object, so the
                  // extra reference returned by the native GetAt is released. Otherwise the
                  // pointer is not released here.
                  cs_nret_fn = BIMObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.BIMObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public void Add(BIMObject newItem) 
        {
            unsafe 
            {
                // newItem is kept alive after the call, so its pointer stays valid until the
                // native add returns.
                IntPtr cpp_newItem = null == newItem ? IntPtr.Zero : newItem.instance;
                Djinee.Array_BIMObject_Add_BIMObject(this.instance, cpp_newItem);
                GC.KeepAlive(this);
                GC.KeepAlive(newItem);
            }
        }

        public void Clear() 
        {
            unsafe 
            {
                Djinee.Array_BIMObject_Clear(this.instance);
                GC.KeepAlive(this);
            }
        }

        internal IntPtr instance;
        internal Array_BIMObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_BIMObject ()
        {
                // Zeroing the pointer after release means a repeated finalizer run does nothing.
                if (IntPtr.Zero != instance){
                    Djinee.Array_BIMObject_Release(instance);
                    instance = IntPtr.Zero;
                }
        }

        public static class Factory 
        {

            public static Array_BIMObject Get() 
            {
                unsafe 
                {
                    // The new wrapper takes the pointer from the native default constructor. Its
                    // constructor asserts that the pointer is non-zero.
                    IntPtr cpp_nret_fn = Djinee.Array_BIMObject_DefaultCTR();
                    Array_BIMObject  cs_nret_fn = new Array_BIMObject(cpp_nret_fn);
                    return cs_nret_fn;
                }
            }
        }

    }
}
