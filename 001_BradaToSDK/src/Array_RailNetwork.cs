/*
 * Exposes a native array of RailNetwork handles through a managed list-like surface. Every
 * operation forwards the stored handle to Djinee, and reads turn element handles into wrappers via
 * RailNetwork.Factory. GC.KeepAlive after each call holds off the finalizer, which releases the
 * array handle, until the native work is done.
 */
using System;
using System.Collections.Generic;
namespace BradaTo.SDK
{
    public class Array_RailNetwork : IEnumerable<RailNetwork>
    {
        public IEnumerator<RailNetwork> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public int Size() { int result = Djinee.Array_RailNetwork_Size(instance); System.GC.KeepAlive(this); return result; }
        public RailNetwork GetAt(int index) {
            // The native call returns a zero handle when there is no element. That case produces
            // null.
            System.IntPtr r_result = Djinee.Array_RailNetwork_GetAt_IndexT(instance, index);
            RailNetwork result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = RailNetwork.Factory.Get(out r_resultHadExisted, r_result);
                // When the factory reports a wrapper that already existed, it is reused and the
                // duplicate handle from GetAt is released. A new wrapper keeps the handle instead.
                if (r_resultHadExisted) {
                    Djinee.RailNetwork_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public void Add(RailNetwork newItem) { System.IntPtr p_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
            // Passing null as newItem sends a zero handle to the native Add.
            Djinee.Array_RailNetwork_Add_RailNetwork(instance, p_newItem); System.GC.KeepAlive(this);
            if (newItem != null)
                System.GC.KeepAlive(newItem); }
        public void Clear() { Djinee.Array_RailNetwork_Clear(instance); System.GC.KeepAlive(this); }
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal Array_RailNetwork(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~Array_RailNetwork()
        {
            // Setting instance back to zero after the release keeps the same handle from being
            // released a second time.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.Array_RailNetwork_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
public static class Factory
            {
                public static Array_RailNetwork Get() {
                    System.IntPtr native = Djinee.Array_RailNetwork_DefaultCTR();
                    Array_RailNetwork result = new Array_RailNetwork(native);
                    return result;
                }
            }
        }
}
