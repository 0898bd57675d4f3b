/*
 * Wraps a native ground-section object held as a handle and forwards each call to Djinee. Null
 * arguments go across as IntPtr.Zero, and returned handles are wrapped through type factories,
 * giving null for a zero handle. GetBoreholes hands a new array's handle to native by reference.
 * The BIM methods look up, get-or-create, or write a BIMObject through a BIMStorageManager. The
 * IsType/AsType pairs query CompProperties, DomainObject and CompBIM views of the same native
 * object. GC.KeepAlive after each call keeps wrappers reachable until native returns, and the
 * finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

  public class GroundSection 
  {

    public void GetBoreholes(out Array_AbstractBorehole aimBoreholes)
    {
      // The array is created here, so whatever aimBoreholes held before the call is not used.
      // Native receives the new array's handle by reference.
      aimBoreholes = Array_AbstractBorehole.Factory.Get();
      System.IntPtr __impl_aimBoreholes = aimBoreholes.instance;
      Djinee.GroundSection_GetBoreholes_Array_AbstractBorehole(instance, ref __impl_aimBoreholes);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimBoreholes);
    }

    public ObjectID GetObjectID()
    {
      System.IntPtr __impl_ret = Djinee.GroundSection_GetObjectID(instance);
      ObjectID __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new ObjectID(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public Guid GetGuid()
    {
      System.IntPtr __impl_ret = Djinee.GroundSection_GetGuid(instance);
      Guid __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new Guid(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    /// <summary>
    /// A null manager is passed as IntPtr.Zero, and a zero handle back from native gives null.
    /// </summary>
    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.GroundSection_TryGetBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      // Release runs only when the BIMObject factory sets found. Otherwise this method does not
      // release the returned handle.
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    /// <summary>
    /// Uses the same marshalling as TryGetBIMObject on the get-or-create entry point. A zero handle
    /// from native still produces null.
    /// </summary>
    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      System.IntPtr __impl_manager = (manager != null ? (manager.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.GroundSection_GetOrCreateBIMObject_BIMStorageManager(instance, __impl_manager);
      bool found = false;
      BIMObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BIMObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.BIMObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (manager != null) System.GC.KeepAlive(manager);
      return __ret;
    }

    /// <summary>
    /// Nothing is returned. A null bimObject goes to native as IntPtr.Zero, and its KeepAlive is
    /// skipped.
    /// </summary>
    public void WriteBIMObject(BIMObject bimObject)
    {
      System.IntPtr __impl_bimObject = (bimObject != null ? (bimObject.instance) : (System.IntPtr.Zero));
      Djinee.GroundSection_WriteBIMObject_BIMObject(instance, __impl_bimObject);
      System.GC.KeepAlive(this);
      if (bimObject != null) System.GC.KeepAlive(bimObject);
    }

    public bool IsType_CompProperties()
    {
      bool __impl_ret = Djinee.GroundSection_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __impl_ret = Djinee.GroundSection_AsType_CompProperties(instance);
      bool found = false;
      CompProperties __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompProperties.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompProperties_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_DomainObject()
    {
      bool __impl_ret = Djinee.GroundSection_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __impl_ret = Djinee.GroundSection_AsType_DomainObject(instance);
      bool found = false;
      DomainObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (DomainObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.DomainObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompBIM()
    {
      bool __impl_ret = Djinee.GroundSection_IsType_CompBIM(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// A zero handle gives null, so the result may be null and should be checked even after
    /// IsType_CompBIM.
    /// </summary>
    public CompBIM AsType_CompBIM()
    {
      System.IntPtr __impl_ret = Djinee.GroundSection_AsType_CompBIM(instance);
      bool found = false;
      CompBIM __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompBIM.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompBIM_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public class GroundSectionFactory : DjineeFactory<GroundSection>
    {
      public GroundSection Get(Guid domainObjectId)
      {
        // domainObjectId is dereferenced with no null check, so passing null throws
        // NullReferenceException before any native call.
        System.IntPtr __impl_domainObjectId = domainObjectId.instance;
        System.IntPtr __impl_ret = Djinee.GroundSection_Factory_Get_Guid(__impl_domainObjectId);
        bool found = false;
        // The found flag decides whether the returned native reference is released on the next
        // line.
        GroundSection __ret = (__impl_ret == System.IntPtr.Zero) ? null : (GroundSection.Factory.Get(out found, __impl_ret));
        if (found) Djinee.GroundSection_Release(__impl_ret);
        System.GC.KeepAlive(domainObjectId);
        return __ret;
      }

      internal override GroundSection CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new GroundSection(native);
      }
    }

    /// <summary>
    /// Native handle owned by this wrapper. The constructor sets it once, and the finalizer clears
    /// it after release.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    internal GroundSection(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native reference when the wrapper is collected. The zero check skips the
    /// release if the handle was already cleared.
    /// </summary>
    ~GroundSection()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.GroundSection_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    private static GroundSectionFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static GroundSectionFactory Factory
    {
      get
      {
        var instance = GroundSection.factoryInstance;
        if (instance == null)
        {
          GroundSection.locker.EnterWriteLock();
          // Second check under the write lock, so threads that both passed the unlocked null read
          // still create only one factory.
          if (GroundSection.factoryInstance == null)
          {
            GroundSection.factoryInstance = new GroundSectionFactory();
          }
          instance = GroundSection.factoryInstance;
          GroundSection.locker.ExitWriteLock();
        }
        return instance;
      }
    }
  } // class GroundSection
} // namespace BradaTo.SDK
