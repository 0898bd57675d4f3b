/*
 * Wraps a native LKBase array whose handle lives in instance, passing size, indexed read, append
 * and clear through to Djinee calls and exposing the array as IEnumerable<LKBase>. Factory.Get
 * creates an empty native array that the new wrapper owns until the finalizer releases it. After
 * each native call the method calls GC.KeepAlive, so the finalizer cannot release the handle while
 * that call is still running.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class Array_LKBase : IEnumerable<LKBase> {
        public IEnumerator<LKBase> GetEnumerator() {
            // Size is read once when enumeration starts, so with a size of 3 the loop calls GetAt
            // for 0, 1 and 2 even if Add runs mid-loop.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) {
                yield return this.GetAt(i);
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        public int Size() {
            int _result = Djinee.Array_LKBase_Size(this.instance);
            GC.KeepAlive(this);
            return _result;
        }

        public LKBase GetAt(int index) {
            IntPtr _result = Djinee.Array_LKBase_GetAt_IndexT(this.instance, index);
            LKBase returnValue;
            if (IntPtr.Zero == _result) {
                returnValue = null;
            } else {
                bool found = false;
                // When the factory reuses an existing wrapper it already has its own reference, so the
                // extra reference returned by GetAt is released here. A newly built wrapper
                // keeps the reference instead.
                returnValue = LKBase.Factory.Get(out found, _result); if (found) { Djinee.LKBase_Release(_result); }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        public void Add(LKBase newItem) {
            // A null item reaches the native side as IntPtr.Zero.
            IntPtr _newItem = newItem != null ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKBase_Add_LKBase(this.instance, _newItem);
            GC.KeepAlive(this);
            if (newItem != null) { GC.KeepAlive(newItem); }
        }

        public void Clear() { Djinee.Array_LKBase_Clear(this.instance); GC.KeepAlive(this); }



        internal IntPtr instance = IntPtr.Zero;
        internal Array_LKBase(IntPtr native) {
            // Only a non-zero handle may be wrapped, because the finalizer treats zero as already
            // released.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LKBase() {
            if (IntPtr.Zero != this.instance) {
                Djinee.Array_LKBase_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        public static class Factory {
            public static Array_LKBase Get() {
                IntPtr _result;
                _result = Djinee.Array_LKBase_DefaultCTR();
                var returnValue = new Array_LKBase(_result);
                return returnValue;
            }
        }
    }
}
