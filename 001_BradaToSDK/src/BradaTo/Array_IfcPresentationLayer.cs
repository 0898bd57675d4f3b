/*
 * Gives managed code a foreach-able view of a native array of IfcPresentationLayer handles, with
 * counting, indexed reads, appending and clearing. GetAt turns each returned handle into a wrapper
 * through the layer's factory, and the finalizer releases the array handle.
 */
using System;
using System.Dynamic;
using System.Collections.Generic;
namespace BradaTo { namespace SDK {

public class Array_IfcPresentationLayer : IEnumerable<IfcPresentationLayer>
{
  public IEnumerator<IfcPresentationLayer> GetEnumerator()
  {
    for (int i = 0, iEnd = Size(); i < iEnd; ++i)
      yield return this.GetAt(i);
  }
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }
  public int Size()
  {
    int nativeResult = Djinee.Array_IfcPresentationLayer_Size(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public IfcPresentationLayer GetAt(int index)
  {
    // A zero handle from native becomes null instead of a wrapper, so enumeration can yield null
    // items.
    IntPtr nativeResult = Djinee.Array_IfcPresentationLayer_GetAt_IndexT(instance, index);

    IfcPresentationLayer managedResult =
      IntPtr.Zero == nativeResult ?
      managedResult = default(IfcPresentationLayer) :
      ((Func<IfcPresentationLayer>) (() =>
      {
        bool found;
        var res = IfcPresentationLayer.Factory.Get(out found, nativeResult);
        // When the factory reports the handle as found, the reference this call produced is
        // released, which leaves the returned wrapper with only the reference it already holds.
        if (found)
          Djinee.IfcPresentationLayer_Release(nativeResult);
        return res;
      }))();

    GC.KeepAlive(this);
    return managedResult;
  }
  public void Add(IfcPresentationLayer newItem)
  {
    IntPtr newItem_instance = newItem != null ? newItem.instance : IntPtr.Zero;
    Djinee.Array_IfcPresentationLayer_Add_IfcPresentationLayer(instance, newItem_instance);

    GC.KeepAlive(this);
    // The item is kept alive only when it exists, because a null item has no wrapper to finalize.
    if (newItem != null)
      GC.KeepAlive(newItem);
  }
  public void Clear()
  {
    Djinee.Array_IfcPresentationLayer_Clear(instance);

    GC.KeepAlive(this);
  }

  public static class Factory
  {
    public static Array_IfcPresentationLayer Get()
    {
      IntPtr nativeResult = Djinee.Array_IfcPresentationLayer_DefaultCTR();

      var inst = new Array_IfcPresentationLayer(nativeResult);

      return inst;
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal Array_IfcPresentationLayer(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~Array_IfcPresentationLayer()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.Array_IfcPresentationLayer_Release(instance);
      // Zeroing the handle after release keeps a second pass from releasing it twice.
      instance = IntPtr.Zero;
    }
  }
}

} } // ending namespaces
