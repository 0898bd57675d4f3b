/*
 * Wraps a native ground-water-type handle in the same way as GroundWaterSurface, but without a
 * mesh probe. It offers identity, update-state calls, BIM get/create/write through a
 * BIMStorageManager, and type probes for CompProperties, DomainObject, CompUpdatable and CompBIM.
 * Each method maps null arguments to IntPtr.Zero and wraps returned handles through factories. It
 * releases the returned native reference only when found is set, and calls GC.KeepAlive so the
 * finalizer cannot run mid-call.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

  public class GroundWaterType 
  {

    public ObjectID GetObjectID()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterType_GetObjectID(instance);
      // ObjectID is made with new from the handle, bypassing the factories, so no Release follows.
      // A zero handle gives null.
      ObjectID __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new ObjectID(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public Guid GetGuid()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterType_GetGuid(instance);
      // Guid resolves to the SDK's wrapper class in this namespace, which is why null can be
      // assigned.
      Guid __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new Guid(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool CanImport()
    {
      // The native bool comes back unchanged. No handle needs wrapping or releasing.
      bool __impl_ret = Djinee.GroundWaterType_CanImport(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public bool IsUpToDate()
    {
      bool __impl_ret = Djinee.GroundWaterType_IsUpToDate(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public bool TryUpdate()
    {
      // The result is passed through as is. Whether the object is current afterwards has to be
      // asked through IsUpToDate.
      bool __impl_ret = Djinee.GroundWaterType_TryUpdate(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public void Invalidate()
    {
      // Returns nothing. Only the native object's state is affected.
      Djinee.GroundWaterType_Invalidate(instance);
      System.GC.KeepAlive(this);
    }

    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      // A null manager goes across as IntPtr.Zero.
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.GroundWaterType_TryGetBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      // Release runs only when the factory sets found. With found false, this method does not
      // release the handle.
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      // Uses the get-or-create entry point with the same marshalling, and still gives null for a
      // zero handle.
      System.IntPtr __impl_ret = Djinee.GroundWaterType_GetOrCreateBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    public void WriteBIMObject(BIMObject bimObject)
    {
      // A null bimObject is sent as IntPtr.Zero, and its KeepAlive is skipped.
      System.IntPtr __impl_bimObject = (bimObject != null ? (bimObject.instance) : (System.IntPtr.Zero));
      Djinee.GroundWaterType_WriteBIMObject_BIMObject(instance, __impl_bimObject);
      System.GC.KeepAlive(this);
      if (bimObject != null) System.GC.KeepAlive(bimObject);
    }

    public bool IsType_CompProperties()
    {
      bool __impl_ret = Djinee.GroundWaterType_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterType_AsType_CompProperties(instance);
      bool found = false;
      CompProperties __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompProperties.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompProperties_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_DomainObject()
    {
      bool __impl_ret = Djinee.GroundWaterType_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterType_AsType_DomainObject(instance);
      bool found = false;
      DomainObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (DomainObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.DomainObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompUpdatable()
    {
      bool __impl_ret = Djinee.GroundWaterType_IsType_CompUpdatable(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      // A zero handle gives null, so check the result even after IsType_CompUpdatable.
      System.IntPtr __impl_ret = Djinee.GroundWaterType_AsType_CompUpdatable(instance);
      bool found = false;
      CompUpdatable __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompUpdatable.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompUpdatable_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompBIM()
    {
      bool __impl_ret = Djinee.GroundWaterType_IsType_CompBIM(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompBIM AsType_CompBIM()
    {
      System.IntPtr __impl_ret = Djinee.GroundWaterType_AsType_CompBIM(instance);
      bool found = false;
      CompBIM __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompBIM.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompBIM_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public class GroundWaterTypeFactory : DjineeFactory<GroundWaterType>
    {
      /// <summary>
      /// The only factory member defined here. It asserts a non-zero handle and wraps it in a new
      /// GroundWaterType.
      /// </summary>
      internal override GroundWaterType CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new GroundWaterType(native);
      }
    }

    /// <summary>
    /// Native handle owned by this wrapper. Zero means no handle, which the finalizer checks before
    /// releasing.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    internal GroundWaterType(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native reference on collection, then clears instance so this code does not
    /// release the handle again.
    /// </summary>
    ~GroundWaterType()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.GroundWaterType_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    private static GroundWaterTypeFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static GroundWaterTypeFactory Factory
    {
      get
      {
        var instance = GroundWaterType.factoryInstance;
        if (instance == null)
        {
          GroundWaterType.locker.EnterWriteLock();
          // Checked again under the write lock because another thread may have created the factory
          // after the unlocked read.
          if (GroundWaterType.factoryInstance == null)
          {
            GroundWaterType.factoryInstance = new GroundWaterTypeFactory();
          }
          instance = GroundWaterType.factoryInstance;
          GroundWaterType.locker.ExitWriteLock();
        }
        return instance;
      }
    }
  } // class GroundWaterType
} // namespace BradaTo.SDK
