/*
 * Wraps a native array of AbstractBorehole handles as an enumerable collection. Factory.Get
 * creates an empty native array, and the wrapper owns that reference until its finalizer releases
 * it. Every method passes the stored handle to Djinee and then keeps the wrapper reachable until
 * the call returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;


namespace BradaTo.SDK {
  public class Array_AbstractBorehole : System.Collections.Generic.IEnumerable<AbstractBorehole>, System.Collections.IEnumerable {
    public static class Factory
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static Array_AbstractBorehole Get()
      {
        var native = Djinee.Array_AbstractBorehole_DefaultCTR();
        var wrapper = new Array_AbstractBorehole(native);
        
        return wrapper;
      }
    }

    public System.Collections.Generic.IEnumerator<AbstractBorehole> GetEnumerator() {
      // The count is read once when enumeration starts, so items added later are not visited. Each
      // element comes from GetAt, so a zero handle is yielded as null.
      for (int i = 0, iEnd = Size(); i < iEnd; i++) {
        yield return GetAt(i);
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int Size()
    {
      var result = Djinee.Array_AbstractBorehole_Size(instance);
      // Keeps the wrapper reachable until the native call returns, so the finalizer cannot release
      // the array in the middle of the call.
      System.GC.KeepAlive(this);
      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AbstractBorehole GetAt(int index)
    {
      var result = Djinee.Array_AbstractBorehole_GetAt_IndexT(instance, index);
      
      AbstractBorehole ret_val;
      // A zero handle from the native side becomes null rather than a wrapper.
      if (System.IntPtr.Zero == result) 
        ret_val = null;
      else
      {
        bool found = false;
        // When the factory returns an existing wrapper it already holds its own reference, so the reference
        // returned by GetAt is released here to keep the count balanced.
        ret_val = AbstractBorehole.Factory.Get(out found, result);
        if (found)
          Djinee.AbstractBorehole_Release(result);
      }
      
      System.GC.KeepAlive(this);
      return ret_val;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Add(AbstractBorehole newItem)
    {
      // A null item is passed on as a zero handle.
      var instance_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
      Djinee.Array_AbstractBorehole_Add_AbstractBorehole(instance, instance_newItem);
      System.GC.KeepAlive(this);
      if (newItem != null)
        System.GC.KeepAlive(newItem);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Clear()
    {
      Djinee.Array_AbstractBorehole_Clear(instance);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The native handle this wrapper owns; it is zero only after the finalizer has released it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Array_AbstractBorehole(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
      
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    ~Array_AbstractBorehole() {
      // Zeroing after release makes the guard skip a second release of the same handle.
      if (System.IntPtr.Zero != instance) {
        Djinee.Array_AbstractBorehole_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
  }
}
