/*
 * Wraps a native array of LVTeilmenge elements behind a managed handle, and the array members pass
 * this.instance to Djinee native calls. Elements read through GetAt go through
 * LVTeilmenge.Factory, and the pointer returned by the native call is released only when that
 * factory reports found. Wrappers come only from the nested Factory, which asks native code to
 * default-construct an array. The finalizer releases the handle once the wrapper is collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_LVTeilmenge : IEnumerable<LVTeilmenge>
    {
        #region Enumerable.
        public IEnumerator<LVTeilmenge> GetEnumerator()
        {
            // The count is read once when enumeration begins, so later Add calls are not seen by
            // this loop. Each step calls GetAt, which may yield null.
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
            var retVal = Djinee.Array_LVTeilmenge_Size(this.instance);
            // Keeps this wrapper alive until the native call returns, so its finalizer cannot free
            // instance during the call.
            GC.KeepAlive(this);
            return (retVal);
        }

        public LVTeilmenge GetAt(Int32 index)
        {
            var retVal = Djinee.Array_LVTeilmenge_GetAt_IndexT(this.instance, index);
            LVTeilmenge managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // Release of retVal follows only if the factory sets found; when found stays
                // false, the pointer is not released here.
                managed_retVal = LVTeilmenge.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.LVTeilmenge_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public void Add(LVTeilmenge newItem)
        {
            // A null newItem becomes a zero pointer, and handling it is left to native code.
            var newItemNative = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LVTeilmenge_Add_LVTeilmenge(this.instance, newItemNative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LVTeilmenge_Clear(this.instance);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is set in the constructor and cleared after
        /// release in the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Array_LVTeilmenge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LVTeilmenge()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LVTeilmenge_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LVTeilmenge Get(
            )
            {
                // A zero handle here would trip the constructor's assert rather than return null.
                var retVal = Djinee.Array_LVTeilmenge_DefaultCTR();

                Array_LVTeilmenge managed_retVal = new Array_LVTeilmenge(retVal);
                return (managed_retVal);
            }
        }
    }
}
