/*
 * Wraps a native array of LVBereich elements behind a managed handle, and the array members pass
 * this.instance to Djinee native calls. Elements read through GetAt go through LVBereich.Factory,
 * and the pointer returned by the native call is released only when that factory reports found.
 * Wrappers come only from the nested Factory, which asks native code to default-construct an
 * array. The finalizer releases the handle once the wrapper is collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_LVBereich : IEnumerable<LVBereich>
    {
        #region Enumerable.
        public IEnumerator<LVBereich> GetEnumerator()
        {
            // Size is read once when enumeration starts, so items added during the loop are not
            // visited. Each element is fetched on demand through GetAt and may be null.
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
            var retVal = Djinee.Array_LVBereich_Size(this.instance);
            // Keeps this wrapper reachable until the native call returns, so the finalizer cannot
            // release instance while native code still uses it.
            GC.KeepAlive(this);
            return (retVal);
        }

        public LVBereich GetAt(Int32 index)
        {
            var retVal = Djinee.Array_LVBereich_GetAt_IndexT(this.instance, index);
            LVBereich managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // Release runs on retVal only when the factory sets found; if found stays false,
                // the pointer is left unreleased here.
                managed_retVal = LVBereich.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.LVBereich_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public void Add(LVBereich newItem)
        {
            // A null item is passed on as a zero pointer, and the native side decides what adding
            // it means.
            var newItemNative = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LVBereich_Add_LVBereich(this.instance, newItemNative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LVBereich_Clear(this.instance);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is set once by the constructor and reset to zero
        /// after the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Array_LVBereich(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LVBereich()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LVBereich_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LVBereich Get(
            )
            {
                // The constructor asserts a non-zero handle, so a zero result here trips that
                // assert instead of producing null.
                var retVal = Djinee.Array_LVBereich_DefaultCTR();

                Array_LVBereich managed_retVal = new Array_LVBereich(retVal);
                return (managed_retVal);
            }
        }
    }
}
