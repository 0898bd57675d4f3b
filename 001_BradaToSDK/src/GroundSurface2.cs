/*
 * Wraps a native ground-surface handle. Each method forwards to a Djinee call with that handle and
 * then calls GC.KeepAlive, so the finalizer cannot release the handle mid-call. Domain-object
 * results pass through their type's factory and are released once here when that factory reports
 * found; ID and Guid results are wrapped directly with new. IsType_ and AsType_ pairs cover the
 * properties, domain object, BIM and mesh views. A lazily created static factory maps native
 * handles to wrappers.
 */
namespace BradaTo.SDK
{
  using System;
  using System.Runtime.InteropServices;

  /*
   * DOMAIN OBJECT GENERATED CLASS
   */

  // use IsType_*PredefinedClass_ and AsType_ methods to emulate 'is-a' and 'as'-cast behavior
  public class GroundSurface2
  {
    /// <summary>
    /// Returns null when the native call yields a zero handle. The factory is looked up with the
    /// handle. When it reports an existing wrapper, the handle is released once here; a new wrapper
    /// keeps it, and its finalizer releases it later.
    /// </summary>
    public GroundModel2 TryGetGroundModel()
    {
      var optOut = Djinee.GroundSurface2_TryGetGroundModel(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? GroundModel2.Factory.Get(out found, optOut) : null;
      if (found) Djinee.GroundModel2_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }

    /// <summary>
    /// A zero handle gives null. Otherwise the handle is wrapped directly with new, so no release
    /// happens here.
    /// </summary>
    public ObjectID GetObjectID()
    {
      var valueOut = Djinee.GroundSurface2_GetObjectID(instance);
      var value = IntPtr.Zero != valueOut ? new ObjectID(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public Guid GetGuid()
    {
      var valueOut = Djinee.GroundSurface2_GetGuid(instance);
      var value = IntPtr.Zero != valueOut ? new Guid(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// A null manager is sent to the native call as a zero handle. A zero result gives null, and a
    /// handle the factory reports found is released once here.
    /// </summary>
    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var optOut = Djinee.GroundSurface2_TryGetBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? BIMObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.BIMObject_Release(optOut);
      GC.KeepAlive(this);
      if (manager != null) GC.KeepAlive(manager);
      return opt;
    }

    /// <summary>
    /// Follows the same flow as TryGetBIMObject against a different native call. The wrapper itself
    /// does not check that a result exists; a zero handle still gives null.
    /// </summary>
    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var valueOut = Djinee.GroundSurface2_GetOrCreateBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var value = IntPtr.Zero != valueOut ? BIMObject.Factory.Get(out found, valueOut) : null;
      if (found) Djinee.BIMObject_Release(valueOut);
      GC.KeepAlive(this);
      if (manager != null) GC.KeepAlive(manager);
      return value;
    }

    /// <summary>
    /// bimObject may be null. It is then passed as a zero handle, and only a non-null argument is
    /// kept alive.
    /// </summary>
    public void WriteBIMObject(BIMObject bimObject)
    {
      var bimObjectIn = null != bimObject ? bimObject.instance : IntPtr.Zero;
      Djinee.GroundSurface2_WriteBIMObject_BIMObject(instance, bimObjectIn);
      GC.KeepAlive(this);
      if (bimObject != null) GC.KeepAlive(bimObject);
    }

    public bool IsType_CompProperties()
    {
      var valueOut = Djinee.GroundSurface2_IsType_CompProperties(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompProperties AsType_CompProperties()
    {
      var optOut = Djinee.GroundSurface2_AsType_CompProperties(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompProperties.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompProperties_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_DomainObject()
    {
      var valueOut = Djinee.GroundSurface2_IsType_DomainObject(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public DomainObject AsType_DomainObject()
    {
      var optOut = Djinee.GroundSurface2_AsType_DomainObject(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? DomainObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.DomainObject_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_CompBIM()
    {
      var valueOut = Djinee.GroundSurface2_IsType_CompBIM(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompBIM AsType_CompBIM()
    {
      var optOut = Djinee.GroundSurface2_AsType_CompBIM(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompBIM.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompBIM_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    /// <summary>
    /// Asks native code whether the surface can be viewed as a mesh object. AsType_CompMeshObject
    /// returns that view, or null.
    /// </summary>
    public bool IsType_CompMeshObject()
    {
      var valueOut = Djinee.GroundSurface2_IsType_CompMeshObject(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompMeshObject AsType_CompMeshObject()
    {
      var optOut = Djinee.GroundSurface2_AsType_CompMeshObject(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompMeshObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompMeshObject_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    /// <summary>
    /// CreateManaged asserts that the handle is non-zero and wraps it in a new GroundSurface2.
    /// </summary>
    public class GroundSurface2Factory : DjineeFactory<GroundSurface2>
    {
      internal override GroundSurface2 CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new GroundSurface2(native);
      }
    }

    /// <summary>
    /// Creates one factory on first use. The field is first read without a lock; under the write
    /// lock it is checked a second time, so racing threads share one instance.
    /// </summary>
    public static GroundSurface2Factory Factory
    {
      get
      {
        GroundSurface2Factory factory = factoryInstance;
        if (null == factory)
        {
          locker.EnterWriteLock();
          if (null == factoryInstance) factoryInstance = new GroundSurface2Factory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }

    /// <summary>
    /// Handle held by this wrapper. The finalizer releases it once and then zeroes it.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    internal GroundSurface2(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    private static GroundSurface2Factory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Releases the native handle when the wrapper is collected. Zeroing it afterwards keeps a
    /// later run from releasing it twice.
    /// </summary>
    ~GroundSurface2()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.GroundSurface2_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
}
