/*
 * Exposes a native list of IFC product type names for one IFC version. The nested factory obtains
 * a helper for a version, and callers then read a count and names by index. The factory itself is
 * created lazily on first use through the static Factory property, and each helper releases its
 * handle in its finalizer.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class IfcObjectTypeHelper
{
  public int GetNumIfcProductTypes()
  {
    int nativeResult = Djinee.IfcObjectTypeHelper_GetNumIfcProductTypes(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public UString GetIfcProductTypenameAt(int index)
  {
    // The index is not range-checked here, and a zero native result becomes default(UString).
    IntPtr nativeResult = Djinee.IfcObjectTypeHelper_GetIfcProductTypenameAt_IndexT(instance, index);

    UString managedResult = IntPtr.Zero != nativeResult ?
        new UString(nativeResult) : default(UString);

    GC.KeepAlive(this);
    return managedResult;
  }

  public class IfcObjectTypeHelperFactory : DjineeFactory<IfcObjectTypeHelper>
  {
    public IfcObjectTypeHelper Get(IfcVersion version)
    {
      // The enum is passed to native as its underlying int value.
      int version_Int = (int) version;
      IntPtr nativeResult = Djinee.IfcObjectTypeHelper_Factory_Get_IfcVersion(version_Int);

      IfcObjectTypeHelper managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcObjectTypeHelper) :
          ((Func<IfcObjectTypeHelper>)(() =>
          {
            bool found;
            var res = IfcObjectTypeHelper.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcObjectTypeHelper_Release(nativeResult);
            return res;
          }))();

      // Only version, an enum, goes in, so no managed argument needs GC.KeepAlive here.
      return managedResult;
    }

    internal override IfcObjectTypeHelper CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new IfcObjectTypeHelper(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal IfcObjectTypeHelper(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~IfcObjectTypeHelper()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.IfcObjectTypeHelper_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static IfcObjectTypeHelperFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static IfcObjectTypeHelperFactory Factory
  {
    get
    {
      var resultTmp = factoryInstance;
      // The fast path reads the field without the lock. Only a null result takes the write lock,
      // and the second check stops two threads that both saw null from each creating a factory.
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new IfcObjectTypeHelperFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
