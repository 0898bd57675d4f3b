/*
 * Wraps a native ground-water-surface handle and forwards each call to Djinee. Besides identity
 * and BIM access, it exposes CanImport, IsUpToDate, TryUpdate and Invalidate, which pass native
 * results straight back with no managed state. Type probes cover CompProperties, DomainObject,
 * CompUpdatable, CompBIM and CompMeshObject, and each AsType method gives null for a zero handle.
 * Its factory defines only CreateManaged. The finalizer releases the handle, and GC.KeepAlive
 * after every call keeps the wrapper reachable until native returns.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

  public class GroundWaterSurface 
  {

    public ObjectID GetObjectID()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_GetObjectID(instance);
      ObjectID __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new ObjectID(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public Guid GetGuid()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_GetGuid(instance);
      Guid __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new Guid(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    /// <summary>
    /// Returns the native bool unchanged. Nothing is cached on the managed side, so each call asks
    /// native again.
    /// </summary>
    public bool CanImport()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_CanImport(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public bool IsUpToDate()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsUpToDate(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// The native bool is passed back as is. This wrapper records nothing about the update, so
    /// IsUpToDate has to be asked separately afterwards.
    /// </summary>
    public bool TryUpdate()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_TryUpdate(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// Returns nothing. Any change happens only in the native object.
    /// </summary>
    public void Invalidate()
    {
      Djinee.GroundWaterSurface_Invalidate(instance);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// A null manager goes to native as IntPtr.Zero, and a zero handle back gives null.
    /// </summary>
    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_TryGetBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      // The returned native reference is released here only when found is set.
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    /// <summary>
    /// Works like TryGetBIMObject but on the get-or-create entry point. The result is still null
    /// whenever native returns a zero handle.
    /// </summary>
    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_GetOrCreateBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    /// <summary>
    /// A null bimObject becomes IntPtr.Zero, and its KeepAlive is skipped because there is no
    /// wrapper to keep.
    /// </summary>
    public void WriteBIMObject(BIMObject bimObject)
    {
      System.IntPtr __impl_bimObject = (bimObject != null ? (bimObject.instance) : (System.IntPtr.Zero));
      Djinee.GroundWaterSurface_WriteBIMObject_BIMObject(instance, __impl_bimObject);
      System.GC.KeepAlive(this);
      if (bimObject != null) System.GC.KeepAlive(bimObject);
    }

    public bool IsType_CompProperties()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_AsType_CompProperties(instance);
      bool found = false;
      CompProperties __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompProperties.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompProperties_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_DomainObject()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_AsType_DomainObject(instance);
      bool found = false;
      DomainObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (DomainObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.DomainObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompUpdatable()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsType_CompUpdatable(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// Returns null for a zero handle, so the result should be checked even when
    /// IsType_CompUpdatable returned true.
    /// </summary>
    public CompUpdatable AsType_CompUpdatable()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_AsType_CompUpdatable(instance);
      bool found = false;
      CompUpdatable __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompUpdatable.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompUpdatable_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompBIM()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsType_CompBIM(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompBIM AsType_CompBIM()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_AsType_CompBIM(instance);
      bool found = false;
      CompBIM __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompBIM.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompBIM_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompMeshObject()
    {
      bool __impl_ret = Djinee.GroundWaterSurface_IsType_CompMeshObject(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// Follows the same rule as the other AsType methods: null on a zero handle, and Release only
    /// when found is set.
    /// </summary>
    public CompMeshObject AsType_CompMeshObject()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterSurface_AsType_CompMeshObject(instance);
      bool found = false;
      CompMeshObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompMeshObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompMeshObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    /// <summary>
    /// Defines no Get overload of its own, only CreateManaged, which asserts a non-zero handle and
    /// wraps it.
    /// </summary>
    public class GroundWaterSurfaceFactory : DjineeFactory<GroundWaterSurface>
    {
      internal override GroundWaterSurface CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new GroundWaterSurface(native);
      }
    }

    internal System.IntPtr instance = System.IntPtr.Zero;

    /// <summary>
    /// The assert requires a non-zero handle at construction. Zero marks the released state that
    /// the finalizer checks for.
    /// </summary>
    internal GroundWaterSurface(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native reference when collected. The zero check and the clearing afterwards
    /// keep this finalizer from releasing the same handle twice.
    /// </summary>
    ~GroundWaterSurface()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.GroundWaterSurface_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    private static GroundWaterSurfaceFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static GroundWaterSurfaceFactory Factory
    {
      get
      {
        // Unlocked read. Only callers that see null take the write lock.
        var instance = GroundWaterSurface.factoryInstance;
        if (instance == null)
        {
          GroundWaterSurface.locker.EnterWriteLock();
          // Rechecked under the lock so concurrent first calls end up sharing one factory
          // instance.
          if (GroundWaterSurface.factoryInstance == null)
          {
            GroundWaterSurface.factoryInstance = new GroundWaterSurfaceFactory();
          }
          instance = GroundWaterSurface.factoryInstance;
          GroundWaterSurface.locker.ExitWriteLock();
        }
        return instance;
      }
    }
  } // class GroundWaterSurface
} // namespace BradaTo.SDK
