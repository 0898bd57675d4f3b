/*
 * Exposes a native array of GroundLayer2 handles as a .NET enumerable. The one reference obtained
 * in Factory.Get belongs to the wrapper and is released by its finalizer. Every method hands the
 * stored handle to Djinee, then calls GC.KeepAlive so the wrapper, and with it the handle,
 * outlives the native call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;


namespace BradaTo.SDK {
  public class Array_GroundLayer2 : System.Collections.Generic.IEnumerable<GroundLayer2>, System.Collections.IEnumerable {
    public static class Factory
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static Array_GroundLayer2 Get()
      {
        // Creates an empty native array; its reference now belongs to the wrapper built next.
        var native = Djinee.Array_GroundLayer2_DefaultCTR();
        var wrapper = new Array_GroundLayer2(native);
        
        return wrapper;
      }
    }

    public System.Collections.Generic.IEnumerator<GroundLayer2> GetEnumerator() {
      // One Size call fixes the loop bound, so the enumerator skips items appended during
      // iteration.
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
      var result = Djinee.Array_GroundLayer2_Size(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public GroundLayer2 GetAt(int index)
    {
      var result = Djinee.Array_GroundLayer2_GetAt_IndexT(instance, index);
      
      GroundLayer2 ret_val;
      // Null is returned for a zero handle instead of building a wrapper.
      if (System.IntPtr.Zero == result) 
        ret_val = null;
      else
      {
        bool found = false;
        // A reused existing wrapper holds its own reference, so the one returned by GetAt is released
        // to keep the count balanced.
        ret_val = GroundLayer2.Factory.Get(out found, result);
        if (found)
          Djinee.GroundLayer2_Release(result);
      }
      
      System.GC.KeepAlive(this);
      return ret_val;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Add(GroundLayer2 newItem)
    {
      var instance_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
      Djinee.Array_GroundLayer2_Add_GroundLayer2(instance, instance_newItem);
      System.GC.KeepAlive(this);
      // The item's wrapper is kept reachable too, so its handle stays valid while Djinee adds it.
      if (newItem != null)
        System.GC.KeepAlive(newItem);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Clear()
    {
      Djinee.Array_GroundLayer2_Clear(instance);
      System.GC.KeepAlive(this);
    }

    internal System.IntPtr instance = System.IntPtr.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Array_GroundLayer2(System.IntPtr native) {
      // The caller must supply a live, non-zero handle.
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
      
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    ~Array_GroundLayer2() {
      // Releasing only when the handle is non-zero, then zeroing it, prevents a double release.
      if (System.IntPtr.Zero != instance) {
        Djinee.Array_GroundLayer2_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
  }
}
