/*
 * Wraps a native data object from which callers read an ExternalObject and a RequestDataType, and
 * into which they set a PolyMesh2D or add Mesh objects. Every instance method passes instance to a
 * Djinee export and keeps this alive until that call returns.
 */
using System;
namespace BradaTo.SDK
{
  public class ExternalObjectData
  {
    public ExternalObject GetRequest()
    {
      IntPtr outC = Djinee.ExternalObjectData_GetRequest(instance);
      bool outDOwner = false;
      ExternalObject outD = IntPtr.Zero != outC ? ExternalObject.Factory.Get(out outDOwner, outC) : null;
      // As elsewhere, the native reference is released here only when the factory reports
      // ownership of the wrapped pointer.
      if (outDOwner) { Djinee.ExternalObject_Release(outC); }
      GC.KeepAlive(this);
      return outD;
    }
    public RequestDataType GetRequestType()
    {
      int outA = Djinee.ExternalObjectData_GetRequestType(instance);
      // Unchecked cast: any int from the native side becomes a RequestDataType, named or not.
      RequestDataType outB = (RequestDataType)outA;
      GC.KeepAlive(this);
      return outB;
    }
    public void SetPolyMesh2D(PolyMesh2D data)
    {
      // data is dereferenced directly, so SetPolyMesh2D needs a non-null mesh, unlike AddMesh,
      // which sends null as a zero pointer.
      IntPtr dataC = data.instance;
      Djinee.ExternalObjectData_SetPolyMesh2D_PolyMesh2D(instance, dataC);
      GC.KeepAlive(this);
      GC.KeepAlive(data);
    }
    public void AddMesh(Mesh data)
    {
      IntPtr dataC = data != null ? data.instance : IntPtr.Zero;
      Djinee.ExternalObjectData_AddMesh_Mesh(instance, dataC);
      GC.KeepAlive(this);
      if (data != null) { GC.KeepAlive(data); }
    }
    public static ExternalObjectDataFactory Factory
    {
      get
      {
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExternalObjectDataFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    public class ExternalObjectDataFactory : DjineeFactory<ExternalObjectData>
    {
      internal override ExternalObjectData CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExternalObjectData(native);
      }
    }
    internal IntPtr instance = IntPtr.Zero;
    internal ExternalObjectData(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      this.instance = native;
    }
    ~ExternalObjectData()
    {
      // The finalizer releases the native object at most once, because the pointer is zeroed after
      // release.
      if (IntPtr.Zero != instance)
      {
        Djinee.ExternalObjectData_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    static ExternalObjectDataFactory factoryInstance = null;
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
