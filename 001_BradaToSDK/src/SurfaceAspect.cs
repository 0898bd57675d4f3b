/*
 * Wraps a native surface aspect through the pointer in instance and exposes its surface meshes
 * plus a set of IsType/AsType pairs, each forwarding to a SurfaceAspect_ entry point in Djinee. An
 * IsType call answers whether the native object can be viewed as another type. The matching AsType
 * call returns that view, wrapped through the target type's factory, or null when the native side
 * gives back a zero pointer. Wrappers for this class come from the Factory singleton, and the
 * finalizer releases the native object, so every method keeps the wrapper alive until its native
 * call has returned.
 */
using System;

namespace BradaTo.SDK
{
  public class SurfaceAspect
  {
    /// <summary>
    /// The array wrapper is created up front so its native pointer can be handed to the native call
    /// by reference. The bool result reports whether meshes were obtained, and aimMeshes is
    /// assigned either way, so callers check the result before reading it.
    /// </summary>
    public bool TryGetSurfaceMeshes(out Array_Mesh aimMeshes)
    {
      aimMeshes = Array_Mesh.Factory.Get();
      IntPtr _aimMeshes = aimMeshes.instance;
      bool _returnValue = Djinee.SurfaceAspect_TryGetSurfaceMeshes_Array_Mesh(instance, ref _aimMeshes);
      // Both this and aimMeshes are kept reachable past the native call, since only their raw
      // pointers were passed and the managed objects could otherwise be collected during it.
      GC.KeepAlive(this);
      GC.KeepAlive(aimMeshes);
      return _returnValue;
    }

    public ObjectID GetObjectID()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_GetObjectID(instance);
      // Returns null when no ObjectID pointer comes back. A non-zero pointer is wrapped by a
      // direct constructor call, not through a factory, so no already-wrapped check or release
      // happens here.
      ObjectID returnValue = (_returnValue != IntPtr.Zero) ? new ObjectID(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }


    public Guid GetGuid()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_GetGuid(instance);
      // Same rule as GetObjectID: zero gives null, anything else a new Guid wrapper.
      Guid returnValue = (_returnValue != IntPtr.Zero) ? new Guid(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }



    /// <summary>
    /// Each IsType_X only returns the native answer and creates no wrapper. AsType_X checks its own
    /// returned pointer for zero and returns null in that case, so it does not depend on IsType_X
    /// being called first.
    /// </summary>
    public bool IsType_CompProperties()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_CompProperties(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompProperties AsType_CompProperties()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_CompProperties(instance);
      CompProperties returnValue;

      // A zero pointer means the object has no CompProperties view and gives null without touching
      // the factory.
      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // If Get reports that a wrapper for this pointer already exists, the native reference just
        // returned is released, since no new wrapper was created to take it over. Otherwise the
        // reference is left with the wrapper Get returns.
        returnValue = CompProperties.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.CompProperties_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_DomainObject()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_DomainObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_DomainObject(instance);
      DomainObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = DomainObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.DomainObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_MaterialAspect()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_MaterialAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public MaterialAspect AsType_MaterialAspect()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_MaterialAspect(instance);
      MaterialAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // Same wrap-or-release rule with MaterialAspect's factory and release function. Each
        // AsType_X pairs X.Factory with X_Release, and mixing them would release through the wrong
        // type.
        returnValue = MaterialAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.MaterialAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_SurfaceAspect()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_SurfaceAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public SurfaceAspect AsType_SurfaceAspect()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_SurfaceAspect(instance);
      SurfaceAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // Casting to its own type goes through Factory like any other view, so the result is
        // whatever Factory.Get returns, not this.
        returnValue = SurfaceAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.SurfaceAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_CompUpdatable()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_CompUpdatable(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_CompUpdatable(instance);
      CompUpdatable returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = CompUpdatable.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.CompUpdatable_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_DelaunaySurfaceObject()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_DelaunaySurfaceObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public DelaunaySurfaceObject AsType_DelaunaySurfaceObject()
    {
      // Like every AsType_X here, a null result comes straight from a zero native pointer, so
      // callers test it before use.
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_DelaunaySurfaceObject(instance);
      DelaunaySurfaceObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = DelaunaySurfaceObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.DelaunaySurfaceObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_ImportSurfaceObject()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_ImportSurfaceObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ImportSurfaceObject AsType_ImportSurfaceObject()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_ImportSurfaceObject(instance);
      ImportSurfaceObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = ImportSurfaceObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.ImportSurfaceObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_InterpolatedSurfaceObject()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_InterpolatedSurfaceObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_InterpolatedSurfaceObject(instance);
      InterpolatedSurfaceObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = InterpolatedSurfaceObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.InterpolatedSurfaceObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_AreaAspect()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_AreaAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public AreaAspect AsType_AreaAspect()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_AreaAspect(instance);
      AreaAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = AreaAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.AreaAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_VolumeAspect()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_VolumeAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public VolumeAspect AsType_VolumeAspect()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_VolumeAspect(instance);
      VolumeAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = VolumeAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.VolumeAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_ExternalObject()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_ExternalObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ExternalObject AsType_ExternalObject()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_ExternalObject(instance);
      ExternalObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = ExternalObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.ExternalObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_BimAspect()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_BimAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public BimAspect AsType_BimAspect()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_BimAspect(instance);
      BimAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = BimAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.BimAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_GroundSurface2()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_GroundSurface2(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public GroundSurface2 AsType_GroundSurface2()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_GroundSurface2(instance);
      GroundSurface2 returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = GroundSurface2.Factory.Get(out alreadyWrapped, _returnValue);
        // Releases through GroundSurface2_Release, the function paired with the factory used on
        // the line above.
        if (alreadyWrapped)   Djinee.GroundSurface2_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_GroundWaterSurface()
    {
      bool _returnValue = Djinee.SurfaceAspect_IsType_GroundWaterSurface(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public GroundWaterSurface AsType_GroundWaterSurface()
    {
      IntPtr _returnValue = Djinee.SurfaceAspect_AsType_GroundWaterSurface(instance);
      GroundWaterSurface returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = GroundWaterSurface.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.GroundWaterSurface_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    /// <summary>
    /// Gives DjineeFactory its way to build a SurfaceAspect from a pointer. The assert means the
    /// factory must never be asked to wrap a zero pointer, which AsType_SurfaceAspect already
    /// ensures by testing for zero first.
    /// </summary>
    public class SurfaceAspectFactory: DjineeFactory<SurfaceAspect>
    {
      internal override SurfaceAspect CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new SurfaceAspect(native);
      }
    }


    /// <summary>
    /// Lazily created singleton; stays null until the first read of Factory.
    /// </summary>
    private static SurfaceAspectFactory factoryInstance = null;
    /// <summary>
    /// Used only as an exclusive lock around the first creation; no read lock is taken anywhere, so
    /// the unlocked read in Factory is the fast path.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static SurfaceAspectFactory Factory
    {
      get
      {
        // First read is made without the lock. Only when it sees null does the getter lock,
        // re-check factoryInstance and create it, so concurrent first callers end up with the same
        // factory object.
        SurfaceAspectFactory instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new SurfaceAspectFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Runs on the finalizer thread once the wrapper is unreachable; it releases the native object
    /// and zeroes instance so the released state is visible in the field.
    /// </summary>
    ~SurfaceAspect()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.SurfaceAspect_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    /// <summary>
    /// Holds the native object pointer that every Djinee call receives; in this class it is set
    /// only in the constructor and cleared only in the finalizer.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;


    /// <summary>
    /// Takes over the native pointer as given; the assert rejects zero so every method can pass
    /// instance straight to Djinee.
    /// </summary>
    internal SurfaceAspect(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

  }
}
