/*
 * Presents a native array of Pole handles as an enumerable collection. Size, GetAt, Add and Clear
 * each forward the held handle to a matching Djinee call. Returned elements go through
 * Pole.Factory, which may hand back an existing wrapper. The finalizer releases the array handle
 * once.
 */
using System;
using System.Collections.Generic;
namespace BradaTo.SDK
{
    public class Array_Pole : IEnumerable<Pole>
    {
        public IEnumerator<Pole> GetEnumerator()
        {
            // The upper bound is fixed from Size when enumeration starts. Later changes to the
            // array do not move it.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public int Size() { int result = Djinee.Array_Pole_Size(instance); System.GC.KeepAlive(this); return result; }
        public Pole GetAt(int index) {
            System.IntPtr r_result = Djinee.Array_Pole_GetAt_IndexT(instance, index);
            Pole result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Pole.Factory.Get(out r_resultHadExisted, r_result);
                // For an existing wrapper the fresh handle is released at once. Otherwise the
                // returned Pole keeps it.
                if (r_resultHadExisted) {
                    Djinee.Pole_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public void Add(Pole newItem) { System.IntPtr p_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
            Djinee.Array_Pole_Add_Pole(instance, p_newItem); System.GC.KeepAlive(this);
            // Keeping newItem alive stops its finalizer from releasing the handle it passed before
            // the native Add returns.
            if (newItem != null)
                System.GC.KeepAlive(newItem); }
        public void Clear() { Djinee.Array_Pole_Clear(instance); System.GC.KeepAlive(this); }
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal Array_Pole(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_Pole()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.Array_Pole_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
public static class Factory
            {
                public static Array_Pole Get() {
                    System.IntPtr native = Djinee.Array_Pole_DefaultCTR();
                    Array_Pole result = new Array_Pole(native);
                    return result;
                }
            }
        }
}
