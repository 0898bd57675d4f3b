/*
 * Wraps a native array of BuildingGroup objects behind a managed class that can be enumerated and
 * indexed. Each call hands the raw handle in `instance` to a Djinee entry point, then keeps the
 * wrapper alive until that call returns. Elements come back through BuildingGroup's shared
 * factory, so a handle that already has a wrapper gets that same wrapper. The finalizer releases
 * the array's native reference once, and Factory.Get creates a new empty native array to wrap.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class Array_BuildingGroup
         : System.Collections.Generic.IEnumerable<BuildingGroup>
    {

        #region Members

        /// <summary>
        /// Raw native handle owned by this wrapper; it is set once in the constructor and cleared
        /// only by the finalizer after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal Array_BuildingGroup(IntPtr native) {
            // Callers must pass a non-zero handle; Factory.Get passes the handle from the native
            // default constructor straight in.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~Array_BuildingGroup() {
            // Zeroing the handle after release makes a second finalizer pass a no-op instead of a
            // double release.
            if (IntPtr.Zero != this.instance) {
                Djinee.Array_BuildingGroup_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public System.Collections.Generic.IEnumerator<BuildingGroup> GetEnumerator() {
            // Size is read once, so the loop covers the element count at the start; with a size of
            // 3 it yields GetAt(0), GetAt(1) and GetAt(2), and an element whose native handle is
            // zero is yielded as null.
            for (Int32 i = 0, iEnd = Size(); i < iEnd; i++) {
                yield return GetAt(i);
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        public Int32 Size() {
            Int32 res = Djinee.Array_BuildingGroup_Size(this.instance);
            // Keeps this wrapper from being finalized, which would release the handle, while the
            // native call still uses the raw pointer.
            GC.KeepAlive(this);
            return res;
        }
        public BuildingGroup GetAt(Int32 index) {
            IntPtr native = Djinee.Array_BuildingGroup_GetAt_IndexT(this.instance, index);
            BuildingGroup res;
            // A zero handle from the native side becomes a null element rather than a wrapper.
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Reuses the existing wrapper for this handle when there is one; the surplus
                // reference is released below only in that case; a new one keeps it.
                res = BuildingGroup.Factory.Get(out found, native);
                if (found) {
                    Djinee.BuildingGroup_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public void Add(BuildingGroup newItem) {
            // A null item is passed to the native array as a zero handle, and KeepAlive is skipped
            // for it.
            IntPtr newItem_1 = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_BuildingGroup_Add_BuildingGroup(this.instance, newItem_1);
            GC.KeepAlive(this);
            if (null != newItem) {
                GC.KeepAlive(newItem);
            }
        }
        public void Clear() {
            Djinee.Array_BuildingGroup_Clear(this.instance);
            GC.KeepAlive(this);
        }

        #endregion

        #region Nested type: Factory

        /// <summary>
        /// Special static factory class that will help with the actual instantiation.
        /// </summary>
        public static class Factory {

            #region Methods

            /// <summary>
            /// This is where we actually *create* our own type.
            /// </summary>
            ///
            public static Array_BuildingGroup Get() {
                // Each call creates a fresh native array and a new wrapper that takes ownership of
                // its reference.
                IntPtr native = Djinee.Array_BuildingGroup_DefaultCTR();
                Array_BuildingGroup res = new Array_BuildingGroup(native);
                return res;
            }

            #endregion
        }

        #endregion
    }
}
