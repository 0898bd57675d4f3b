/*
 * Imports and exports IFC files through a native port. TryImport turns a file into an IfcObject,
 * and TryExport writes an Array_IfcObject with a project origin to a file for a chosen IfcVersion.
 * TryCreateRestriction produces a target file from a source file and a UString of item IDs.
 * Results come back as null or as a bool, and this layer throws no exceptions of its own. Every
 * handle argument stays alive until its native call returns.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class PortIfc
{
  public void SetPrintStatistics(bool printStatistics)
  {
    // This only sets a native flag; no managed method reads it back.
    Djinee.PortIfc_SetPrintStatistics_bool(instance, printStatistics);

    GC.KeepAlive(this);
  }
  public IfcObject TryImport(Location file)
  {
    IntPtr file_instance = file.instance;
    // file must be non-null, because its handle is read directly; a zero native result gives null.
    IntPtr nativeResult = Djinee.PortIfc_TryImport_Location(instance, file_instance);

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
    GC.KeepAlive(file);
    return managedResult;
  }
  public bool TryCreateRestriction(Location ifcSourceFile, Location ifcTargetFile, UString importItemIDs)
  {
    IntPtr ifcSourceFile_instance = ifcSourceFile.instance;
    IntPtr ifcTargetFile_instance = ifcTargetFile.instance;
    // importItemIDs is passed as a single UString handle, and no parsing happens in managed code.
    IntPtr importItemIDs_instance = importItemIDs.instance;
    bool nativeResult = Djinee.PortIfc_TryCreateRestriction_Location_Location_UString(instance, ifcSourceFile_instance, ifcTargetFile_instance, importItemIDs_instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    GC.KeepAlive(ifcSourceFile);
    GC.KeepAlive(ifcTargetFile);
    GC.KeepAlive(importItemIDs);
    return managedResult;
  }
  public bool TryExport(Array_IfcObject nodes, PointD3 projectOrigin, Location ifcFile, IfcVersion version)
  {
    // nodes is a class wrapper whose handle is read directly, so a null array throws
    // NullReferenceException before the native call.
    IntPtr nodes_instance = nodes.instance;
    IntPtr projectOrigin_instance = projectOrigin.instance;
    IntPtr ifcFile_instance = ifcFile.instance;
    // The IfcVersion enum is passed as its underlying int value.
    int version_Int = (int) version;
    bool nativeResult = Djinee.PortIfc_TryExport_Array_IfcObject_PointD3_Location_IfcVersion(instance, nodes_instance, projectOrigin_instance, ifcFile_instance, version_Int);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    GC.KeepAlive(nodes);
    GC.KeepAlive(projectOrigin);
    GC.KeepAlive(ifcFile);
    return managedResult;
  }

  public class PortIfcFactory : DjineeFactory<PortIfc>
  {
    public PortIfc Get()
    {
      IntPtr nativeResult = Djinee.PortIfc_Factory_Get();

      PortIfc managedResult =
        IntPtr.Zero == nativeResult ?
        managedResult = default(PortIfc) :
        ((Func<PortIfc>) (() =>
        {
          bool found;
          // When found is set, this call's extra native reference is released so that the returned
          // wrapper keeps a single one.
          var res = PortIfc.Factory.Get(out found, nativeResult);
          if (found)
            Djinee.PortIfc_Release(nativeResult);
          return res;
        }))();

      return managedResult;
    }

    internal override PortIfc CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new PortIfc(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal PortIfc(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~PortIfc()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.PortIfc_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static PortIfcFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static PortIfcFactory Factory
  {
    get
    {
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new PortIfcFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
