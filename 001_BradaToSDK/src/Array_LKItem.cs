/*
 * Presents a native LKItem array through the IEnumerable<LKItem> interface; all storage stays on
 * the native side and the wrapper only holds the handle in instance. Reads map each returned
 * handle to an LKItem wrapper, and writes pass the item's own handle. Factory.Get is the public
 * way to make an empty array, since the constructor is internal.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class Array_LKItem : IEnumerable<LKItem> {
        public IEnumerator<LKItem> GetEnumerator() {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) {
                yield return this.GetAt(i);
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        public int Size() {
            int _result = Djinee.Array_LKItem_Size(this.instance);
            GC.KeepAlive(this);
            return _result;
        }

        public LKItem GetAt(int index) {
            IntPtr _result = Djinee.Array_LKItem_GetAt_IndexT(this.instance, index);
            LKItem returnValue;
            // A zero handle from the native GetAt yields null, so foreach can produce null
            // entries.
            if (IntPtr.Zero == _result) {
                returnValue = null;
            } else {
                bool found = false;
                // An existing wrapper holds its own reference, so the reference returned by
                // GetAt is released. A new wrapper takes it over instead.
                returnValue = LKItem.Factory.Get(out found, _result); if (found) { Djinee.LKItem_Release(_result); }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        public void Add(LKItem newItem) {
            IntPtr _newItem = newItem != null ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKItem_Add_LKItem(this.instance, _newItem);
            GC.KeepAlive(this);
            // A null newItem has no handle to protect, so only a non-null item is kept alive.
            if (newItem != null) { GC.KeepAlive(newItem); }
        }

        public void Clear() { Djinee.Array_LKItem_Clear(this.instance); GC.KeepAlive(this); }



        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// Takes over one reference to native, which the finalizer gives back.
        /// </summary>
        internal Array_LKItem(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LKItem() {
            if (IntPtr.Zero != this.instance) {
                Djinee.Array_LKItem_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        public static class Factory {
            public static Array_LKItem Get() {
                IntPtr _result;
                // The new native array's reference passes straight into the wrapper, with no
                // factory lookup.
                _result = Djinee.Array_LKItem_DefaultCTR();
                var returnValue = new Array_LKItem(_result);
                return returnValue;
            }
        }
    }
}
