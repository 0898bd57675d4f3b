/*
 * Wraps a native material aspect and lets callers reach its material, its object ID and Guid, and
 * the other interfaces the same native object may expose. Each interface comes as a pair: IsType_X
 * returns a bool from the native side, and AsType_X returns a wrapper from X's factory, or null
 * when the native call gives zero. Every accessor ends with GC.KeepAlive(this), so the finalizer
 * that releases instance cannot run while the native call still uses the pointer. The internal
 * constructor is called from the nested factory's CreateManaged.
 */
using System;
using System.Runtime.InteropServices;
namespace BradaTo.SDK
{
  public class MaterialAspect
  {
    public SDK_Material TryGetMaterial()
    {
      // A zero pointer from the native call becomes null, so callers must test the result before
      // use.
      IntPtr outC = Djinee.MaterialAspect_TryGetMaterial(instance);
      bool outDOwner = false;
      // If the factory reports ownership, the reference returned by the native call is released
      // once the wrapper exists; otherwise it is left as returned.
      SDK_Material outD = IntPtr.Zero != outC ? SDK_Material.Factory.Get(out outDOwner, outC) : null;
      if (outDOwner) { Djinee.SDK_Material_Release(outC); }
      GC.KeepAlive(this);
      return outD;
    }
    public ObjectID GetObjectID()
    {
      IntPtr outA = Djinee.MaterialAspect_GetObjectID(instance);
      // Built with new rather than a factory, so every call yields a separate wrapper and no
      // ownership flag applies.
      ObjectID outB = IntPtr.Zero != outA ? new ObjectID(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public Guid GetGuid()
    {
      IntPtr outA = Djinee.MaterialAspect_GetGuid(instance);
      // Same pattern as GetObjectID: zero becomes null, and anything else becomes a fresh Guid
      // wrapper.
      Guid outB = IntPtr.Zero != outA ? new Guid(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_CompProperties()
    {
      bool outA = Djinee.MaterialAspect_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public CompProperties AsType_CompProperties()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_CompProperties(instance);
      bool outBOwner = false;
      CompProperties outB = IntPtr.Zero != outA ? CompProperties.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.CompProperties_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_DomainObject()
    {
      bool outA = Djinee.MaterialAspect_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public DomainObject AsType_DomainObject()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_DomainObject(instance);
      bool outBOwner = false;
      DomainObject outB = IntPtr.Zero != outA ? DomainObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.DomainObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_MaterialAspect()
    {
      bool outA = Djinee.MaterialAspect_IsType_MaterialAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public MaterialAspect AsType_MaterialAspect()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_MaterialAspect(instance);
      bool outBOwner = false;
      // The unqualified Factory here is MaterialAspect's own static property, so the pointer is
      // wrapped by the same factory that produces this class.
      MaterialAspect outB = IntPtr.Zero != outA ? Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.MaterialAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_SurfaceAspect()
    {
      bool outA = Djinee.MaterialAspect_IsType_SurfaceAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public SurfaceAspect AsType_SurfaceAspect()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_SurfaceAspect(instance);
      bool outBOwner = false;
      SurfaceAspect outB = IntPtr.Zero != outA ? SurfaceAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.SurfaceAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_CompUpdatable()
    {
      bool outA = Djinee.MaterialAspect_IsType_CompUpdatable(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public CompUpdatable AsType_CompUpdatable()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_CompUpdatable(instance);
      bool outBOwner = false;
      CompUpdatable outB = IntPtr.Zero != outA ? CompUpdatable.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.CompUpdatable_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_DelaunaySurfaceObject()
    {
      bool outA = Djinee.MaterialAspect_IsType_DelaunaySurfaceObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public DelaunaySurfaceObject AsType_DelaunaySurfaceObject()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_DelaunaySurfaceObject(instance);
      bool outBOwner = false;
      // Each AsType method pairs the target type's factory with that type's own Release export, as
      // here with DelaunaySurfaceObject.
      DelaunaySurfaceObject outB = IntPtr.Zero != outA ? DelaunaySurfaceObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.DelaunaySurfaceObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_ImportSurfaceObject()
    {
      bool outA = Djinee.MaterialAspect_IsType_ImportSurfaceObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public ImportSurfaceObject AsType_ImportSurfaceObject()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_ImportSurfaceObject(instance);
      bool outBOwner = false;
      ImportSurfaceObject outB = IntPtr.Zero != outA ? ImportSurfaceObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.ImportSurfaceObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_InterpolatedSurfaceObject()
    {
      bool outA = Djinee.MaterialAspect_IsType_InterpolatedSurfaceObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_InterpolatedSurfaceObject(instance);
      bool outBOwner = false;
      InterpolatedSurfaceObject outB = IntPtr.Zero != outA ? InterpolatedSurfaceObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.InterpolatedSurfaceObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_AreaAspect()
    {
      bool outA = Djinee.MaterialAspect_IsType_AreaAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public AreaAspect AsType_AreaAspect()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_AreaAspect(instance);
      bool outBOwner = false;
      AreaAspect outB = IntPtr.Zero != outA ? AreaAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.AreaAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_VolumeAspect()
    {
      bool outA = Djinee.MaterialAspect_IsType_VolumeAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public VolumeAspect AsType_VolumeAspect()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_VolumeAspect(instance);
      bool outBOwner = false;
      // KeepAlive comes after the wrap and release, so this wrapper stays reachable until the
      // returned VolumeAspect is built.
      VolumeAspect outB = IntPtr.Zero != outA ? VolumeAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.VolumeAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_ExternalObject()
    {
      bool outA = Djinee.MaterialAspect_IsType_ExternalObject(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public ExternalObject AsType_ExternalObject()
    {
      // ExternalObject in turn offers AsType_MaterialAspect, so a caller can move between the two
      // wrappers in either direction.
      IntPtr outA = Djinee.MaterialAspect_AsType_ExternalObject(instance);
      bool outBOwner = false;
      ExternalObject outB = IntPtr.Zero != outA ? ExternalObject.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.ExternalObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_BimAspect()
    {
      bool outA = Djinee.MaterialAspect_IsType_BimAspect(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public BimAspect AsType_BimAspect()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_BimAspect(instance);
      bool outBOwner = false;
      // The pointer is read once into outA and used for both the wrap and any release, so both act
      // on the same reference.
      BimAspect outB = IntPtr.Zero != outA ? BimAspect.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.BimAspect_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_GroundSurface2()
    {
      bool outA = Djinee.MaterialAspect_IsType_GroundSurface2(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public GroundSurface2 AsType_GroundSurface2()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_GroundSurface2(instance);
      bool outBOwner = false;
      // Null here means the native call returned zero; IsType_GroundSurface2 gives the matching
      // bool without building a wrapper.
      GroundSurface2 outB = IntPtr.Zero != outA ? GroundSurface2.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.GroundSurface2_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_GroundWaterSurface()
    {
      bool outA = Djinee.MaterialAspect_IsType_GroundWaterSurface(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public GroundWaterSurface AsType_GroundWaterSurface()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_GroundWaterSurface(instance);
      // outBOwner starts false so that when the pointer is zero and no factory call runs, no
      // release is attempted.
      bool outBOwner = false;
      GroundWaterSurface outB = IntPtr.Zero != outA ? GroundWaterSurface.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.GroundWaterSurface_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_GroundVolume2()
    {
      bool outA = Djinee.MaterialAspect_IsType_GroundVolume2(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public GroundVolume2 AsType_GroundVolume2()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_GroundVolume2(instance);
      bool outBOwner = false;
      GroundVolume2 outB = IntPtr.Zero != outA ? GroundVolume2.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.GroundVolume2_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public bool IsType_BoreholeLayer()
    {
      bool outA = Djinee.MaterialAspect_IsType_BoreholeLayer(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public BoreholeLayer AsType_BoreholeLayer()
    {
      IntPtr outA = Djinee.MaterialAspect_AsType_BoreholeLayer(instance);
      bool outBOwner = false;
      // A new interface added here would follow the same four steps: native call, zero test,
      // factory wrap, conditional release.
      BoreholeLayer outB = IntPtr.Zero != outA ? BoreholeLayer.Factory.Get(out outBOwner, outA) : null;
      if (outBOwner) { Djinee.BoreholeLayer_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public static MaterialAspectFactory Factory
    {
      get
      {
        // Double-checked lazy creation under a write lock: the outer read skips the lock once the
        // factory exists, and the inner recheck keeps racing first callers from each creating one.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new MaterialAspectFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    public class MaterialAspectFactory : DjineeFactory<MaterialAspect>
    {
      internal override MaterialAspect CreateManaged(IntPtr native)
      {
        // This override supplies the concrete wrapper type to DjineeFactory; a zero pointer fails
        // the assertion before any wrapper exists.
        ILog.Assert(IntPtr.Zero != native);
        return new MaterialAspect(native);
      }
    }
    internal IntPtr instance = IntPtr.Zero;
    /// <summary>
    /// Internal, so code outside this assembly cannot construct a wrapper directly.
    /// </summary>
    internal MaterialAspect(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      this.instance = native;
    }
    ~MaterialAspect()
    {
      // The zero test and the reset below make the release happen at most once for this wrapper.
      if (IntPtr.Zero != instance)
      {
        Djinee.MaterialAspect_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    static MaterialAspectFactory factoryInstance = null;
    /// <summary>
    /// Each wrapper class has its own lock and factory field, so creating one factory never waits
    /// on another class's lock.
    /// </summary>
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
