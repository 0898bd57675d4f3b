/*
 * Wraps a native volume aspect held in instance, fetching its volume meshes and offering
 * IsType/AsType pairs that convert it to related views through each target type's factory. Every
 * native call goes through a VolumeAspect_ function in Djinee and is followed by GC.KeepAlive, so
 * the finalizer cannot release the pointer mid-call. A zero pointer from any AsType call, from
 * GetObjectID or from GetGuid becomes null.
 */
using System;

namespace BradaTo.SDK
{
  public class VolumeAspect
  {
    /// <summary>
    /// aimMeshes is given an array wrapper before the call and keeps it even when the call returns
    /// false, so a caller tests the bool rather than only checking aimMeshes for null.
    /// </summary>
    public bool TryGetVolumes(out Array_Mesh aimMeshes)
    {
      aimMeshes = Array_Mesh.Factory.Get();
      IntPtr _aimMeshes = aimMeshes.instance;
      bool _returnValue = Djinee.VolumeAspect_TryGetVolumes_Array_Mesh(instance, ref _aimMeshes);
      GC.KeepAlive(this);
      // Keeps the array wrapper reachable until the native call that used its raw pointer has
      // finished.
      GC.KeepAlive(aimMeshes);
      return _returnValue;
    }

    public ObjectID GetObjectID()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_GetObjectID(instance);
      // Wrapped with new, not through a factory, so there is no already-wrapped release step as in
      // the AsType methods.
      ObjectID returnValue = (_returnValue != IntPtr.Zero) ? new ObjectID(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }


    public Guid GetGuid()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_GetGuid(instance);
      // A zero native result returns null rather than a Guid object.
      Guid returnValue = (_returnValue != IntPtr.Zero) ? new Guid(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }



    /// <summary>
    /// Answers from the native side alone; no pointer is returned, so nothing is wrapped or
    /// released.
    /// </summary>
    public bool IsType_CompProperties()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_CompProperties(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompProperties AsType_CompProperties()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_CompProperties(instance);
      CompProperties returnValue;

      // Zero means the native side offers no CompProperties view; null is returned and no factory
      // or release call is made.
      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // When Get reports an existing wrapper for this pointer, the fresh native reference is
        // released. For example, if two calls return the same pointer and the second call's Get
        // reports alreadyWrapped, the result is one wrapper plus one release on that second call.
        returnValue = CompProperties.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.CompProperties_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_DomainObject()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_DomainObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_DomainObject(instance);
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
      bool _returnValue = Djinee.VolumeAspect_IsType_MaterialAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public MaterialAspect AsType_MaterialAspect()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_MaterialAspect(instance);
      MaterialAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = MaterialAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.MaterialAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_CompUpdatable()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_CompUpdatable(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_CompUpdatable(instance);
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




    public bool IsType_AreaAspect()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_AreaAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public AreaAspect AsType_AreaAspect()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_AreaAspect(instance);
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




    public bool IsType_SurfaceAspect()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_SurfaceAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public SurfaceAspect AsType_SurfaceAspect()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_SurfaceAspect(instance);
      SurfaceAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = SurfaceAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.SurfaceAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_VolumeAspect()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_VolumeAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    /// <summary>
    /// Self-cast through VolumeAspect.Factory; the result is whatever Factory.Get returns, not
    /// necessarily this object.
    /// </summary>
    public VolumeAspect AsType_VolumeAspect()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_VolumeAspect(instance);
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
      bool _returnValue = Djinee.VolumeAspect_IsType_ExternalObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ExternalObject AsType_ExternalObject()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_ExternalObject(instance);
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
      bool _returnValue = Djinee.VolumeAspect_IsType_BimAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public BimAspect AsType_BimAspect()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_BimAspect(instance);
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




    public bool IsType_GroundVolume2()
    {
      bool _returnValue = Djinee.VolumeAspect_IsType_GroundVolume2(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public GroundVolume2 AsType_GroundVolume2()
    {
      IntPtr _returnValue = Djinee.VolumeAspect_AsType_GroundVolume2(instance);
      GroundVolume2 returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // Like the other views, this one must release through GroundVolume2_Release, the function
        // paired with the factory used here.
        returnValue = GroundVolume2.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.GroundVolume2_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    /// <summary>
    /// CreateManaged builds wrappers through the internal constructor; the assert duplicates the
    /// constructor's zero check.
    /// </summary>
    public class VolumeAspectFactory: DjineeFactory<VolumeAspect>
    {
      internal override VolumeAspect CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new VolumeAspect(native);
      }
    }


    /// <summary>
    /// Null until the Factory getter first runs; written only while locker is held.
    /// </summary>
    private static VolumeAspectFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static VolumeAspectFactory Factory
    {
      get
      {
        // The value is copied into a local so the null test and the returned value come from the
        // same read. The write lock and second test let only one thread create the factory when
        // several arrive at once.
        VolumeAspectFactory instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new VolumeAspectFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Releases the native object when the garbage collector finalizes the wrapper; zeroing
    /// instance leaves the field marking the released state.
    /// </summary>
    ~VolumeAspect()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.VolumeAspect_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    /// <summary>
    /// Native pointer that every method passes to Djinee; zero means unset or released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;


    /// <summary>
    /// Internal: callers get wrappers from Factory or from AsType_VolumeAspect rather than
    /// constructing them, and a zero pointer fails the assert.
    /// </summary>
    internal VolumeAspect(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

  }
}
