/*
 * Wraps a native array of BimCenterCommand objects as a managed enumerable.
 * BimCenterCommand.CreateCommands fills such an array. Each member forwards the native pointer to
 * a Djinee function and keeps the wrapper alive with GC.KeepAlive until the call returns, so the
 * finalizer cannot release the pointer mid-call. GetAt resolves pointers through
 * BimCenterCommand.Factory, and a zero pointer becomes null. The finalizer releases the native
 * array once.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_BimCenterCommand: IEnumerable<BimCenterCommand>
    {
        // IEnumerable
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<BimCenterCommand> GetEnumerator() {
            // The count is taken once at the start, so the loop calls GetAt only for indices below
            // that starting size.
            for (int i=0, iEnd=Size(); i<iEnd; ++i) {
                yield return GetAt(i);
            }
        }

        public int Size() 
        {
            unsafe 
            {
                int cs_result = Djinee.Array_BimCenterCommand_Size(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        public BimCenterCommand GetAt(int index) 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.Array_BimCenterCommand_GetAt_IndexT(this.instance, index);
                BimCenterCommand cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // A found result means the factory already had a wrapper for this pointer, so
                  // the reference handed back by the native getter is released. A new wrapper
                  // leaves the pointer unreleased here.
                  cs_nret_fn = BimCenterCommand.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.BimCenterCommand_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public void Add(BimCenterCommand newItem) 
        {
            unsafe 
            {
                // Null is accepted and forwarded as a zero pointer. Both the array and the item
                // stay alive until the native add returns.
                IntPtr cpp_newItem = null == newItem ? IntPtr.Zero : newItem.instance;
                Djinee.Array_BimCenterCommand_Add_BimCenterCommand(this.instance, cpp_newItem);
                GC.KeepAlive(this);
                GC.KeepAlive(newItem);
            }
        }

        public void Clear() 
        {
            unsafe 
            {
                Djinee.Array_BimCenterCommand_Clear(this.instance);
                GC.KeepAlive(this);
            }
        }

        internal IntPtr instance;
        internal Array_BimCenterCommand(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_BimCenterCommand ()
        {
                // The pointer is cleared after release so that any later finalizer pass releases
                // nothing.
                if (IntPtr.Zero != instance){
                    Djinee.Array_BimCenterCommand_Release(instance);
                    instance = IntPtr.Zero;
                }
        }

        public static class Factory 
        {

            public static Array_BimCenterCommand Get() 
            {
                unsafe 
                {
                    // Builds an empty native array. The constructor's assertion rejects a zero
                    // pointer.
                    IntPtr cpp_nret_fn = Djinee.Array_BimCenterCommand_DefaultCTR();
                    Array_BimCenterCommand  cs_nret_fn = new Array_BimCenterCommand(cpp_nret_fn);
                    return cs_nret_fn;
                }
            }
        }

    }
}
