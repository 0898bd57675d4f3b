/*
 * Wraps a native presentation layer handle and offers only its name. This class has no public way
 * to create one; wrappers are built through the nested factory, as
 * Array_IfcPresentationLayer.GetAt does, and the finalizer releases the handle.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class IfcPresentationLayer
{
  public UString GetName()
  {
    IntPtr nativeResult = Djinee.IfcPresentationLayer_GetName(instance);

    // A zero name handle becomes default(UString) rather than a wrapped string.
    UString managedResult = IntPtr.Zero != nativeResult ?
        new UString(nativeResult) : default(UString);

    GC.KeepAlive(this);
    return managedResult;
  }

  public class IfcPresentationLayerFactory : DjineeFactory<IfcPresentationLayer>
  {

    /// <summary>
    /// Overrides the base factory's hook that turns a non-zero handle into a new wrapper.
    /// </summary>
    internal override IfcPresentationLayer CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new IfcPresentationLayer(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal IfcPresentationLayer(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~IfcPresentationLayer()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.IfcPresentationLayer_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static IfcPresentationLayerFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static IfcPresentationLayerFactory Factory
  {
    get
    {
      // Once the field is set, the factory is read without taking the lock.
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new IfcPresentationLayerFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
