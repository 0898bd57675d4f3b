/*
 * Wraps a native array of LVOZGlied elements behind a managed handle, and the array members pass
 * this.instance to Djinee native calls. Elements read through GetAt go through LVOZGlied.Factory,
 * and the pointer returned by the native call is released only when that factory reports found.
 * Wrappers come only from the nested Factory, which asks native code to default-construct an
 * array. The finalizer releases the handle once the wrapper is collected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_LVOZGlied : IEnumerable<LVOZGlied>
    {
        #region Enumerable.
        public IEnumerator<LVOZGlied> GetEnumerator()
        {
            // Size is captured once at the first MoveNext, so items added during iteration are not
            // visited. GetAt fetches each element lazily, and an element can be null.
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
            var retVal = Djinee.Array_LVOZGlied_Size(this.instance);
            // Holds this wrapper reachable until the native call finishes, so the finalizer cannot
            // release instance mid-call.
            GC.KeepAlive(this);
            return (retVal);
        }

        public LVOZGlied GetAt(Int32 index)
        {
            var retVal = Djinee.Array_LVOZGlied_GetAt_IndexT(this.instance, index);
            LVOZGlied managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // retVal is released below only when the factory sets found; otherwise this method
                // leaves it unreleased.
                managed_retVal = LVOZGlied.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.LVOZGlied_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public void Add(LVOZGlied newItem)
        {
            // A null item is passed on as a zero pointer, and its meaning is left to native code.
            var newItemNative = (null != newItem) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LVOZGlied_Add_LVOZGlied(this.instance, newItemNative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LVOZGlied_Clear(this.instance);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is set in the constructor and zeroed once the
        /// finalizer has released it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Array_LVOZGlied(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_LVOZGlied()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LVOZGlied_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LVOZGlied Get(
            )
            {
                // A zero pointer from the native constructor trips the constructor's assert
                // instead of returning null.
                var retVal = Djinee.Array_LVOZGlied_DefaultCTR();

                Array_LVOZGlied managed_retVal = new Array_LVOZGlied(retVal);
                return (managed_retVal);
            }
        }
    }
}
