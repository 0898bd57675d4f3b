/*
 * Gives a native array of GroundSurface2 handles an enumerable .NET face. Factory.Get asks Djinee
 * for an empty array, and the wrapper owns that reference until it drops it in its finalizer. All
 * methods forward the handle and then keep the wrapper reachable, so finalization cannot release
 * it while native code uses it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;


namespace BradaTo.SDK {
  public class Array_GroundSurface2 : System.Collections.Generic.IEnumerable<GroundSurface2>, System.Collections.IEnumerable {
    public static class Factory
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static Array_GroundSurface2 Get()
      {
        var native = Djinee.Array_GroundSurface2_DefaultCTR();
        var wrapper = new Array_GroundSurface2(native);
        
        return wrapper;
      }
    }

    public System.Collections.Generic.IEnumerator<GroundSurface2> GetEnumerator() {
      // Enumeration reads Size once and then calls GetAt for each index. Items added during
      // enumeration are not reached, and zero handles come back as null.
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
      var result = Djinee.Array_GroundSurface2_Size(instance);
      // Without KeepAlive the wrapper could be finalized right after its handle is loaded,
      // releasing the array during the size query.
      System.GC.KeepAlive(this);
      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public GroundSurface2 GetAt(int index)
    {
      var result = Djinee.Array_GroundSurface2_GetAt_IndexT(instance, index);
      
      GroundSurface2 ret_val;
      if (System.IntPtr.Zero == result) 
        ret_val = null;
      else
      {
        bool found = false;
        // A reused wrapper holds its own reference, so the one returned by GetAt is released
        // to keep the count balanced.
        ret_val = GroundSurface2.Factory.Get(out found, result);
        if (found)
          Djinee.GroundSurface2_Release(result);
      }
      
      System.GC.KeepAlive(this);
      return ret_val;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Add(GroundSurface2 newItem)
    {
      // Passes a zero handle when newItem is null.
      var instance_newItem = (newItem != null) ? newItem.instance : System.IntPtr.Zero;
      Djinee.Array_GroundSurface2_Add_GroundSurface2(instance, instance_newItem);
      System.GC.KeepAlive(this);
      if (newItem != null)
        System.GC.KeepAlive(newItem);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Clear()
    {
      Djinee.Array_GroundSurface2_Clear(instance);
      // Keeps the wrapper alive until the native clear has returned.
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The owned native handle; it is zero only once released.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Array_GroundSurface2(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
      
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    ~Array_GroundSurface2() {
      if (System.IntPtr.Zero != instance) {
        // Gives back the owned reference and zeroes the field, so it is never released twice.
        Djinee.Array_GroundSurface2_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
  }
}
