/*
 * Wraps a native array of RSM_Element handles as a managed enumerable. Each member passes the
 * stored handle to a Djinee function, then keeps the wrapper alive so the finalizer cannot release
 * the handle during the call. Factory.Get builds a new native array, and the finalizer releases
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_RSM_Element : IEnumerable<RSM_Element>
    {
        public IEnumerator<RSM_Element> GetEnumerator()
        {
            // Size is read once before the loop, so items added during enumeration are not
            // visited, and an empty array yields nothing.
            for(int i = 0, iEnd = Size(); i < iEnd; i++)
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
                
                var _result = Djinee.Array_RSM_Element_Size(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public RSM_Element GetAt (int index)

        {        
                
                
                
                var _result = Djinee.Array_RSM_Element_GetAt_IndexT(instance, index);
                
                RSM_Element result;
                // A zero handle from native maps to null rather than to a wrapper.
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports a reused existing wrapper.
                    result = RSM_Element.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.RSM_Element_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        public void Add (RSM_Element newItem)

        {        
                
                // A null item is sent to native as a zero handle, and the KeepAlive below is
                // skipped for it.
                var _newItem = IntPtr.Zero;
                if(newItem != null)
                {
                    _newItem = newItem.instance;
                }
                
                Djinee.Array_RSM_Element_Add_RSM_Element(instance, _newItem);
                
                
                GC.KeepAlive(this);
                if(newItem != null)
                {
                    GC.KeepAlive(newItem);
                }
                
        }
        public void Clear()

        {        
                
                
                Djinee.Array_RSM_Element_Clear(instance);
                
                
                GC.KeepAlive(this);
                
                
        }

        internal IntPtr instance = IntPtr.Zero;
        internal Array_RSM_Element(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// The handle is zeroed after release, so this wrapper releases it at most once. The
        /// internal constructor asserts that the handle starts out non-zero.
        /// </summary>
        ~Array_RSM_Element()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.Array_RSM_Element_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        public static class Factory
        {
            public static Array_RSM_Element Get ()
            {

                // The new handle goes straight into a new wrapper with no lookup in a shared
                // factory, so this wrapper alone releases it.
                var _result = Djinee.Array_RSM_Element_DefaultCTR();
                var result = new Array_RSM_Element(_result);
                return result;
            }
            
        }
    }
}
