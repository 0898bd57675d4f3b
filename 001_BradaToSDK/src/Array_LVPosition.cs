/*
 * Wraps a native array of LVPosition elements behind a managed handle, and the array members pass
 * this.instance to Djinee native calls. Elements read through GetAt go through LVPosition.Factory,
 * and the pointer returned by the native call is released only when that factory reports found.
 * Wrappers come only from the nested Factory, which asks native code to default-construct an
 * array. The finalizer releases the handle when the wrapper is collected, so callers never release
 * it themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_LVPosition : IEnumerable<LVPosition>
    {
        #region Enumerable.
        public IEnumerator<LVPosition> GetEnumerator()
        {
            // The bound comes from a single Size call made when enumeration starts, so anything
            // added during the loop is skipped. Each element is fetched through GetAt and may be
            // null.
            for (int i = 0, iEnd = this.Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Methods.
        public Int32 Size()
        {
            var retVal = Djinee.Array_LVPosition_Size(this.instance);
            // Keeps this wrapper reachable until the native call returns, so the finalizer cannot
            // release instance while native code still uses it.
            GC.KeepAlive(this);
            return (retVal);
        }

        public LVPosition GetAt(Int32 index)
        {
            var retVal = Djinee.Array_LVPosition_GetAt_IndexT(this.instance, index);
            LVPosition managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // The shared factory dedupes wrappers per native pointer; the extra reference is
                // released only when an existing wrapper was reused.
                managed_retVal = LVPosition.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.LVPosition_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public void Add(LVPosition newItem)
        {
            // A null item is forwarded as a zero pointer, and what native code does with it is up
            // to that side.
            var newItemNative = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LVPosition_Add_LVPosition(this.instance, newItemNative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LVPosition_Clear(this.instance);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is set once in the constructor and reset to zero
        /// after the finalizer's release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Array_LVPosition(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LVPosition()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LVPosition_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LVPosition Get(
            )
            {
                // The constructor asserts a non-zero handle, so a zero result trips that assert
                // instead of producing null.
                var retVal = Djinee.Array_LVPosition_DefaultCTR();

                Array_LVPosition managed_retVal = new Array_LVPosition(retVal);
                return (managed_retVal);
            }
        }
    }
}
