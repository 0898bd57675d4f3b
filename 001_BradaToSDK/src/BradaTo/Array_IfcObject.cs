/*
 * Wraps a native array of IfcObject handles so managed code can count, read, append and clear
 * items and walk them with foreach. Every call forwards the stored handle to Djinee, and the
 * finalizer releases that handle when the wrapper is collected.
 */
using System;
using System.Dynamic;
using System.Collections.Generic;
namespace BradaTo { namespace SDK {

public class Array_IfcObject : IEnumerable<IfcObject>
{
  public IEnumerator<IfcObject> GetEnumerator()
  {
    // Size is read once before the loop, so items added during enumeration are not visited; with a
    // Size of 3 it yields GetAt(0), GetAt(1) and GetAt(2).
    for (int i = 0, iEnd = Size(); i < iEnd; ++i)
      yield return this.GetAt(i);
  }
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }
  public int Size()
  {
    int nativeResult = Djinee.Array_IfcObject_Size(instance);

    var managedResult = nativeResult;

    // Keeps the wrapper reachable until the native call returns, so the finalizer cannot release
    // the handle in the middle of the call.
    GC.KeepAlive(this);
    return managedResult;
  }
  public IfcObject GetAt(int index)
  {
    IntPtr nativeResult = Djinee.Array_IfcObject_GetAt_IndexT(instance, index);

    IfcObject managedResult =
      IntPtr.Zero == nativeResult ?
      managedResult = default(IfcObject) :
      ((Func<IfcObject>) (() =>
      {
        bool found;
        var res = IfcObject.Factory.Get(out found, nativeResult);
        if (found)
          Djinee.IfcObject_Release(nativeResult);
        return res;
      }))();

    GC.KeepAlive(this);
    return managedResult;
  }
  public void Add(IfcObject newItem)
  {
    // A null item is passed to native as a zero handle rather than rejected.
    IntPtr newItem_instance = newItem != null ? newItem.instance : IntPtr.Zero;
    Djinee.Array_IfcObject_Add_IfcObject(instance, newItem_instance);

    GC.KeepAlive(this);
    if (newItem != null)
      GC.KeepAlive(newItem);
  }
  public void Clear()
  {
    Djinee.Array_IfcObject_Clear(instance);

    GC.KeepAlive(this);
  }

  public static class Factory
  {
    public static Array_IfcObject Get()
    {
      // Every call creates a new native array and a new wrapper; the constructor asserts that the
      // handle is non-zero.
      IntPtr nativeResult = Djinee.Array_IfcObject_DefaultCTR();

      var inst = new Array_IfcObject(nativeResult);

      return inst;
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal Array_IfcObject(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~Array_IfcObject()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.Array_IfcObject_Release(instance);
      instance = IntPtr.Zero;
    }
  }
}

} } // ending namespaces
