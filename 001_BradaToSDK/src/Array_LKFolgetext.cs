/*
 * Exposes a native array of LKFolgetext handles as an enumerable collection, with Size, GetAt, Add
 * and Clear each forwarded to the matching Djinee function on instance. The wrapper owns one
 * reference to the native array, which Factory.Get creates and the finalizer gives back. Items
 * read through GetAt come back as wrappers from LKFolgetext.Factory, or as null for a zero handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class Array_LKFolgetext : IEnumerable<LKFolgetext> {
        public IEnumerator<LKFolgetext> GetEnumerator() {
            // The loop bound is fixed at the first MoveNext, so a Clear during iteration leaves
            // iEnd at the old count.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) {
                yield return this.GetAt(i);
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        public int Size() {
            int _result = Djinee.Array_LKFolgetext_Size(this.instance);
            GC.KeepAlive(this);
            return _result;
        }

        public LKFolgetext GetAt(int index) {
            IntPtr _result = Djinee.Array_LKFolgetext_GetAt_IndexT(this.instance, index);
            LKFolgetext returnValue;
            if (IntPtr.Zero == _result) {
                returnValue = null;
            } else {
                bool found = false;
                // The factory either reuses the existing wrapper for this pointer or creates one
                // that takes its own reference. Only in the reuse case is the reference from GetAt
                // released.
                returnValue = LKFolgetext.Factory.Get(out found, _result); if (found) { Djinee.LKFolgetext_Release(_result); }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        public void Add(LKFolgetext newItem) {
            IntPtr _newItem = newItem != null ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKFolgetext_Add_LKFolgetext(this.instance, _newItem);
            GC.KeepAlive(this);
            // Keeping newItem alive until after the native Add stops its finalizer from releasing
            // the handle that was just passed.
            if (newItem != null) { GC.KeepAlive(newItem); }
        }

        public void Clear() { Djinee.Array_LKFolgetext_Clear(this.instance); GC.KeepAlive(this); }



        internal IntPtr instance = IntPtr.Zero;
        internal Array_LKFolgetext(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LKFolgetext() {
            // Instance is zeroed after the release so this wrapper releases the native array at
            // most once.
            if (IntPtr.Zero != this.instance) {
                Djinee.Array_LKFolgetext_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        public static class Factory {
            public static Array_LKFolgetext Get() {
                IntPtr _result;
                _result = Djinee.Array_LKFolgetext_DefaultCTR();
                var returnValue = new Array_LKFolgetext(_result);
                return returnValue;
            }
        }
    }
}
