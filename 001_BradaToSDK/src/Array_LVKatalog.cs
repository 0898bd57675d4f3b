/*
 * Wraps a native array of LVKatalog elements behind a managed handle, and the array members pass
 * this.instance to Djinee native calls. Elements read through GetAt go through LVKatalog.Factory,
 * and the pointer returned by the native call is released only when that factory reports found.
 * Wrappers come only from the nested Factory, which asks native code to default-construct an
 * array. The finalizer releases the handle once the wrapper is collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_LVKatalog : IEnumerable<LVKatalog>
    {
        #region Enumerable.
        public IEnumerator<LVKatalog> GetEnumerator()
        {
            // The element count is taken once when enumeration starts, so later additions are not
            // visited. Each element comes from GetAt and is null wherever native code yields a
            // zero pointer.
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
            var retVal = Djinee.Array_LVKatalog_Size(this.instance);
            // Keeps this wrapper alive past the native call, so its finalizer cannot release
            // instance while native code still reads it.
            GC.KeepAlive(this);
            return (retVal);
        }

        public LVKatalog GetAt(Int32 index)
        {
            var retVal = Djinee.Array_LVKatalog_GetAt_IndexT(this.instance, index);
            LVKatalog managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // The pointer is released afterwards only if the factory sets found; with found
                // false, no release happens here.
                managed_retVal = LVKatalog.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.LVKatalog_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public void Add(LVKatalog newItem)
        {
            // A null newItem becomes a zero pointer, and native code decides how that is stored.
            var newItemNative = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LVKatalog_Add_LVKatalog(this.instance, newItemNative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LVKatalog_Clear(this.instance);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is assigned in the constructor and cleared after
        /// release in the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Array_LVKatalog(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LVKatalog()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LVKatalog_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LVKatalog Get(
            )
            {
                // A zero result would trip the constructor's assert rather than yield null.
                var retVal = Djinee.Array_LVKatalog_DefaultCTR();

                Array_LVKatalog managed_retVal = new Array_LVKatalog(retVal);
                return (managed_retVal);
            }
        }
    }
}
