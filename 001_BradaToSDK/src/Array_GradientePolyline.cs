/*
 * Wraps a native array of GradientePolyline handles as a managed collection: each member passes
 * the stored handle to a Djinee call, and the finalizer releases that handle. Elements are turned
 * into wrappers through GradientePolyline.Factory, so reading the same index twice may return a
 * wrapper that already existed. Each call ends with GC.KeepAlive(this), so the finalizer cannot
 * release the handle while the native call is still using it.
 */
using System;
using System.Collections.Generic;
namespace BradaTo.SDK
{
    public class Array_GradientePolyline : IEnumerable<GradientePolyline>
    {
        public IEnumerator<GradientePolyline> GetEnumerator()
        {
            // Size is read once before the loop. Items added or cleared during iteration do not
            // change how many indexes are visited.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public int Size() { int result = Djinee.Array_GradientePolyline_Size(instance); System.GC.KeepAlive(this); return result; }
        public GradientePolyline GetAt(int index) {
            System.IntPtr r_result = Djinee.Array_GradientePolyline_GetAt_IndexT(instance, index);
            GradientePolyline result;
            // A zero handle from the native side becomes null instead of a wrapper, so enumeration
            // can yield null entries.
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = GradientePolyline.Factory.Get(out r_resultHadExisted, r_result);
                // If the factory reports a wrapper that already existed, the handle just returned
                // is released here. Otherwise the handle stays with the wrapper that was returned.
                if (r_resultHadExisted) {
                    Djinee.GradientePolyline_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// A null item is passed on as a zero handle.
        /// </summary>
        public void Add(GradientePolyline newItem) { System.IntPtr p_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
            Djinee.Array_GradientePolyline_Add_GradientePolyline(instance, p_newItem); System.GC.KeepAlive(this);
            if (newItem != null)
                System.GC.KeepAlive(newItem); }
        public void Clear() { Djinee.Array_GradientePolyline_Clear(instance); System.GC.KeepAlive(this); }
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal Array_GradientePolyline(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_GradientePolyline()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.Array_GradientePolyline_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
public static class Factory
            {
                public static Array_GradientePolyline Get() {
                    System.IntPtr native = Djinee.Array_GradientePolyline_DefaultCTR();
                    Array_GradientePolyline result = new Array_GradientePolyline(native);
                    return result;
                }
            }
        }
}
