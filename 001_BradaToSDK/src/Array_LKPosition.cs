/*
 * Bridges a native LKPosition array to managed code: Size, GetAt, Add and Clear forward to Djinee
 * with the handle in instance, and GetEnumerator walks indices 0 to Size minus one through GetAt.
 * The array wrapper owns one native reference from Factory.Get and returns it in its finalizer,
 * while element wrappers come from LKPosition.Factory. GC.KeepAlive follows every native call on
 * this.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class Array_LKPosition : IEnumerable<LKPosition> {
        public IEnumerator<LKPosition> GetEnumerator() {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) {
                yield return this.GetAt(i);
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

        public int Size() {
            int _result = Djinee.Array_LKPosition_Size(this.instance);
            // Without this, the wrapper could become unreachable during the native call, and its
            // finalizer could release instance underneath it.
            GC.KeepAlive(this);
            return _result;
        }

        public LKPosition GetAt(int index) {
            IntPtr _result = Djinee.Array_LKPosition_GetAt_IndexT(this.instance, index);
            LKPosition returnValue;
            if (IntPtr.Zero == _result) {
                returnValue = null;
            } else {
                bool found = false;
                // The reference returned by GetAt is released only when the factory reused an existing
                // wrapper, which holds its own reference. A new wrapper keeps the returned
                // reference.
                returnValue = LKPosition.Factory.Get(out found, _result); if (found) { Djinee.LKPosition_Release(_result); }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        public void Add(LKPosition newItem) {
            // Null maps to IntPtr.Zero, so Add(null) still reaches the native array.
            IntPtr _newItem = newItem != null ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKPosition_Add_LKPosition(this.instance, _newItem);
            GC.KeepAlive(this);
            if (newItem != null) { GC.KeepAlive(newItem); }
        }

        /// <summary>
        /// Clear is forwarded as a single native call and leaves instance unchanged, so the wrapper
        /// can go on being used.
        /// </summary>
        public void Clear() { Djinee.Array_LKPosition_Clear(this.instance); GC.KeepAlive(this); }



        internal IntPtr instance = IntPtr.Zero;
        internal Array_LKPosition(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        /// <summary>
        /// Runs on the finalizer thread; the zero check skips the release for a handle that was
        /// already cleared.
        /// </summary>
        ~Array_LKPosition() {
            if (IntPtr.Zero != this.instance) {
                Djinee.Array_LKPosition_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        public static class Factory {
            public static Array_LKPosition Get() {
                IntPtr _result;
                _result = Djinee.Array_LKPosition_DefaultCTR();
                var returnValue = new Array_LKPosition(_result);
                return returnValue;
            }
        }
    }
}
