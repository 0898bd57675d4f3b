/*
 * Wraps a native external object. It registers predefined aspects, reports identity and import or
 * update state, and offers IsType_X and AsType_X pairs. Each pair asks the native side whether the
 * object also exposes another interface and, if it does, returns a wrapper for it. New objects
 * come from the nested factory's Get, which takes a domain-object Guid, a name, a description and
 * an optional data requester. Each instance method passes instance to a Djinee export and then
 * calls GC.KeepAlive, so the finalizer cannot release the native object during the call.
 */
using System;
using System.Runtime.InteropServices;
namespace BradaTo.SDK
{
  public class ExternalObject
  {
    public void RegisterAspect(PredefinedAspect aspect)
    {
      // The enum crosses to native code as its underlying int value.
      int aspectC = (int)aspect;
      Djinee.ExternalObject_RegisterAspect_PredefinedAspect(instance, aspectC);
      GC.KeepAlive(this);
    }
    public ObjectID GetObjectID()
    {
      IntPtr outA = Djinee.ExternalObject_GetObjectID(instance);
      // Zero gives null; otherwise a new wrapper is built on each call, with no ownership flag or
      // release.
      ObjectID outB = IntPtr.Zero != outA ? new ObjectID(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public Guid GetGuid()
    {
      IntPtr outA = Djinee.ExternalObject_GetGuid(instance);
      Guid outB = IntPtr.Zero != outA ? new Guid(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public bool CanImport()
    {
      bool outA = Djinee.ExternalObject_CanImport(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public bool IsUpToDate()
    {
      bool outA = Djinee.ExternalObject_IsUpToDate(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public bool TryUpdate()
    {
      bool outA = Djinee.ExternalObject_TryUpdate(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public void Invalidate()
    {
      Djinee.ExternalObject_Invalidate(instance);
      GC.KeepAlive(this);
    }
    public bool IsType_CompProperties()
    {
      bool outA = Djinee.ExternalObject_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public CompProperties AsType_CompProperties()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_CompProperties(instance);
      bool outBOwner = false;
      // AsType methods return null when the native side hands back zero. Otherwise the target
      // type's factory wraps the pointer, and if it reports ownership, the returned native
      // reference is released straight after.
      CompProperties outB = IntPtr.Zero != outA ? CompProperties.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.CompProperties_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_DomainObject()
    {
      bool outA = Djinee.ExternalObject_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public DomainObject AsType_DomainObject()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_DomainObject(instance);
      bool outBOwner = false;
      DomainObject outB = IntPtr.Zero != outA ? DomainObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.DomainObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_CompUpdatable()
    {
      bool outA = Djinee.ExternalObject_IsType_CompUpdatable(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public CompUpdatable AsType_CompUpdatable()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_CompUpdatable(instance);
      bool outBOwner = false;
      CompUpdatable outB = IntPtr.Zero != outA ? CompUpdatable.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.CompUpdatable_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_AreaAspect()
    {
      bool outA = Djinee.ExternalObject_IsType_AreaAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public AreaAspect AsType_AreaAspect()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_AreaAspect(instance);
      bool outBOwner = false;
      AreaAspect outB = IntPtr.Zero != outA ? AreaAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.AreaAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_MaterialAspect()
    {
      bool outA = Djinee.ExternalObject_IsType_MaterialAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public MaterialAspect AsType_MaterialAspect()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_MaterialAspect(instance);
      bool outBOwner = false;
      MaterialAspect outB = IntPtr.Zero != outA ? MaterialAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.MaterialAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_SurfaceAspect()
    {
      bool outA = Djinee.ExternalObject_IsType_SurfaceAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public SurfaceAspect AsType_SurfaceAspect()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_SurfaceAspect(instance);
      bool outBOwner = false;
      SurfaceAspect outB = IntPtr.Zero != outA ? SurfaceAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.SurfaceAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_VolumeAspect()
    {
      bool outA = Djinee.ExternalObject_IsType_VolumeAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public VolumeAspect AsType_VolumeAspect()
    {
      IntPtr outA = Djinee.ExternalObject_AsType_VolumeAspect(instance);
      bool outBOwner = false;
      VolumeAspect outB = IntPtr.Zero != outA ? VolumeAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.VolumeAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public static ExternalObjectFactory Factory
    {
      get
      {
        // Lazy double-checked creation: the unlocked read serves every call after the first, and
        // the recheck inside the write lock keeps racing first callers from each building a
        // factory.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExternalObjectFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    public class ExternalObjectFactory : DjineeFactory<ExternalObject>
    {
      public ExternalObject Get(Guid domainObjectID, UString name, UString description, ObjectDataRequester dataRequester)
      {
        // domainObjectID, name and description are dereferenced with no null test, so null for any
        // of them throws NullReferenceException before the native call.
        IntPtr domainObjectIDC = domainObjectID.instance;
        IntPtr nameC = name.instance;
        IntPtr descriptionC = description.instance;
        // Only the data requester may be null; it is then sent as a zero pointer.
        IntPtr dataRequesterC = dataRequester != null ? dataRequester.instance : IntPtr.Zero;
        IntPtr outE = Djinee.ExternalObject_Factory_Get_Guid_UString_UString_ObjectDataRequester(domainObjectIDC, nameC, descriptionC, dataRequesterC);
        bool outIOwner = false;
        // The result is wrapped through ExternalObject.Factory, the same factory this method
        // belongs to, and null is returned if the native call gave zero.
        ExternalObject outI = IntPtr.Zero != outE ? ExternalObject.Factory.Get(out outIOwner, outE) : null;
        if (outIOwner) { Djinee.ExternalObject_Release(outE); }
        // Arguments are kept reachable until after the native call, so their finalizers cannot
        // release the native objects that call is reading.
        GC.KeepAlive(domainObjectID);
        GC.KeepAlive(name);
        GC.KeepAlive(description);
        if (dataRequester != null) { GC.KeepAlive(dataRequester); }
        return outI;
      }
      internal override ExternalObject CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExternalObject(native);
      }
    }
    internal IntPtr instance = IntPtr.Zero;
    internal ExternalObject(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      this.instance = native;
    }
    /// <summary>
    /// Zeroing instance after release makes any second pass skip the release.
    /// </summary>
    ~ExternalObject()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ExternalObject_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    static ExternalObjectFactory factoryInstance = null;
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
