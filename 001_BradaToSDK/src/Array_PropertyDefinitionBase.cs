/*
 * Wraps a native array of PropertyDefinitionBase items and forwards size, indexed reads, appends
 * and clearing to Djinee calls on one stored handle. Items read back go through
 * PropertyDefinitionBase.Factory, so a native item that already has a wrapper comes back as that
 * wrapper. The finalizer releases the array's handle once the wrapper is collected, and every call
 * keeps the wrapper alive until its native call returns.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK
{
  public class Array_PropertyDefinitionBase : IEnumerable<PropertyDefinitionBase>
  {
    internal Array_PropertyDefinitionBase(IntPtr native)
    {
      // Construction rejects a zero handle; outside code gets an array through Factory.Get.
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    /// <summary>
    /// Size is read once at the start, so for a 3-item array the loop calls GetAt(0), GetAt(1) and
    /// GetAt(2) even if Add or Clear runs meanwhile; an empty array yields nothing, and a zero item
    /// handle is yielded as null.
    /// </summary>
    public IEnumerator<PropertyDefinitionBase> GetEnumerator()
    { for (int i = 0, iEnd = Size(); i < iEnd; i++) yield return GetAt(i); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    { return GetEnumerator(); }

    ~Array_PropertyDefinitionBase()
    {
      // The zero check and the reset after release allow at most one release for this wrapper's
      // handle.
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_PropertyDefinitionBase_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public int Size()
    {
      int __result = Djinee.Array_PropertyDefinitionBase_Size(instance);
      // Without KeepAlive the collector could finalize this wrapper, and so release the handle,
      // while the native call still uses it.
      GC.KeepAlive(this);
      return __result;
    }

    public PropertyDefinitionBase GetAt(int index)
    {
      IntPtr __result = Djinee.Array_PropertyDefinitionBase_GetAt_IndexT(instance, index);
      PropertyDefinitionBase __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        // When the factory reuses an existing wrapper, the returned reference is released here, as the
        // wrapper already holds its own reference; a new wrapper keeps the returned one.
        bool found = false;
        __result2 = PropertyDefinitionBase.Factory.Get(out found, __result);
        if (found)
          Djinee.PropertyDefinitionBase_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public void Add(PropertyDefinitionBase newItem)
    {
      // A null item is passed on as a zero handle rather than rejected.
      IntPtr __native_newItem = (null != newItem) ? newItem.instance : IntPtr.Zero;
      Djinee.Array_PropertyDefinitionBase_Add_PropertyDefinitionBase(instance, __native_newItem);
      GC.KeepAlive(this);
      // Keeps the added item's finalizer from releasing its handle before the native append has
      // returned.
      if (null != newItem) GC.KeepAlive(newItem);
    }

    public void Clear()
    {
      Djinee.Array_PropertyDefinitionBase_Clear(instance);
      GC.KeepAlive(this);
    }

    public static class Factory
    {
      public static Array_PropertyDefinitionBase Get()
      {
        // Each call makes a new native array and a new wrapper with no reuse lookup, so two calls
        // give two distinct arrays.
        IntPtr __result = Djinee.Array_PropertyDefinitionBase_DefaultCTR();
        Array_PropertyDefinitionBase __result2 = new Array_PropertyDefinitionBase(__result);
        return __result2;
      }
    }
  }
}
