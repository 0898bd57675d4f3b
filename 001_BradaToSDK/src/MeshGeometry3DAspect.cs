/*
 * Wraps a native mesh-geometry aspect object held through the IntPtr field instance, forwarding
 * each call to a matching Djinee entry point and turning returned pointers into managed wrappers.
 * Each IsType_X method asks the native side whether the object can be viewed as X. Each AsType_X
 * returns that view through X's factory, or null when the native side returns a zero pointer.
 * Every method ends with GC.KeepAlive(this) so the finalizer, which releases instance, cannot run
 * while a native call is still using the pointer. Wrappers are built through the lazily created
 * singleton Factory, whose CreateManaged calls the internal constructor.
 */
using System;

namespace BradaTo.SDK
{
  public class MeshGeometry3DAspect
  {
    /// <summary>
    /// Obtains an array wrapper from Array_MeshGeometry3DItem's factory and passes its native
    /// pointer by reference to the native query. The bool result says whether geometry was
    /// obtained, and aimGeometries is assigned even when it is false.
    /// </summary>
    public bool TryGetGeometry3D(out Array_MeshGeometry3DItem aimGeometries)
    {
      aimGeometries = Array_MeshGeometry3DItem.Factory.Get();
      IntPtr _aimGeometries = aimGeometries.instance;
      bool _returnValue = Djinee.MeshGeometry3DAspect_TryGetGeometry3D_Array_MeshGeometry3DItem(instance, ref _aimGeometries);
      GC.KeepAlive(this);
      // Only the raw pointer of aimGeometries reaches native code, so the wrapper itself is kept
      // reachable until the call has returned.
      GC.KeepAlive(aimGeometries);
      return _returnValue;
    }

    public ObjectID GetObjectID()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_GetObjectID(instance);
      // A zero pointer becomes null; any other pointer is wrapped with new rather than through a
      // factory, so two calls give two distinct ObjectID objects.
      ObjectID returnValue = (_returnValue != IntPtr.Zero) ? new ObjectID(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }


    public Guid GetGuid()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_GetGuid(instance);
      // Same zero-to-null rule as GetObjectID, so callers check for null before using the returned
      // Guid.
      Guid returnValue = (_returnValue != IntPtr.Zero) ? new Guid(_returnValue) : null;

      GC.KeepAlive(this);
      return returnValue;
    }



    public bool IsType_CompProperties()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_CompProperties(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompProperties AsType_CompProperties()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_CompProperties(instance);
      CompProperties returnValue;

      // The native cast returns zero when the object cannot be viewed as CompProperties, and that
      // case yields null without touching the factory.
      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        // Get reports through alreadyWrapped whether a managed wrapper already exists for this
        // pointer. When it does, the reference handed back by the native call is released here
        // rather than kept a second time; when it does not, the wrapper Get returns keeps it. For
        // example, if two calls return the same pointer and the second Get reports alreadyWrapped,
        // only the second call issues a release.
        returnValue = CompProperties.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.CompProperties_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_DomainObject()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_DomainObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_DomainObject(instance);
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




    public bool IsType_MeshGeometry3DAspect()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_MeshGeometry3DAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    /// <summary>
    /// Casting to this class's own type still goes through Factory.Get, so the result is whatever
    /// the factory returns, not necessarily this object.
    /// </summary>
    public MeshGeometry3DAspect AsType_MeshGeometry3DAspect()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_MeshGeometry3DAspect(instance);
      MeshGeometry3DAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = MeshGeometry3DAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.MeshGeometry3DAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_ShapeAspect()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_ShapeAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ShapeAspect AsType_ShapeAspect()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_ShapeAspect(instance);
      ShapeAspect returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = ShapeAspect.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.ShapeAspect_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_OmniObject()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_OmniObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public OmniObject AsType_OmniObject()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_OmniObject(instance);
      OmniObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = OmniObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.OmniObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_CompUpdatable()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_CompUpdatable(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_CompUpdatable(instance);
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




    public bool IsType_CompDataProviderObject()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_CompDataProviderObject(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public CompDataProviderObject AsType_CompDataProviderObject()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_CompDataProviderObject(instance);
      CompDataProviderObject returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = CompDataProviderObject.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.CompDataProviderObject_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_ConductorFieldCatenary()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_ConductorFieldCatenary(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ConductorFieldCatenary AsType_ConductorFieldCatenary()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_ConductorFieldCatenary(instance);
      ConductorFieldCatenary returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = ConductorFieldCatenary.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.ConductorFieldCatenary_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    public bool IsType_BimAspect()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_BimAspect(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public BimAspect AsType_BimAspect()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_BimAspect(instance);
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




    public bool IsType_ConductorEncasing()
    {
      bool _returnValue = Djinee.MeshGeometry3DAspect_IsType_ConductorEncasing(instance);

      GC.KeepAlive(this);
      return _returnValue;
    }

    public ConductorEncasing AsType_ConductorEncasing()
    {
      IntPtr _returnValue = Djinee.MeshGeometry3DAspect_AsType_ConductorEncasing(instance);
      ConductorEncasing returnValue;

      if (_returnValue != IntPtr.Zero)
      {
        bool alreadyWrapped;

        returnValue = ConductorEncasing.Factory.Get(out alreadyWrapped, _returnValue);
        if (alreadyWrapped)   Djinee.ConductorEncasing_Release(_returnValue);
      }
      else returnValue = null;

      GC.KeepAlive(this);
      return returnValue;
    }




    /// <summary>
    /// Supplies the construction step DjineeFactory uses for this type; the assert rejects a zero
    /// pointer, matching the constructor's own check.
    /// </summary>
    public class MeshGeometry3DAspectFactory: DjineeFactory<MeshGeometry3DAspect>
    {
      internal override MeshGeometry3DAspect CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new MeshGeometry3DAspect(native);
      }
    }


    /// <summary>
    /// Cached singleton factory; null until Factory is first read.
    /// </summary>
    private static MeshGeometry3DAspectFactory factoryInstance = null;
    /// <summary>
    /// Guards only the creation of factoryInstance; callers that already see a non-null value never
    /// take it.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static MeshGeometry3DAspectFactory Factory
    {
      get
      {
        // Double-checked creation: the unlocked read serves every call after the first. The
        // re-check under the write lock means that if two threads both see null, the second to
        // enter finds the first one's factory and returns it instead of building another.
        MeshGeometry3DAspectFactory instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new MeshGeometry3DAspectFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Releases the native object when the wrapper is collected; zeroing instance afterwards marks
    /// it released, so the release is not repeated for this wrapper.
    /// </summary>
    ~MeshGeometry3DAspect()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.MeshGeometry3DAspect_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    /// <summary>
    /// Native pointer owned by this wrapper; zero means none or already released, and the finalizer
    /// tests for that before releasing.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;


    /// <summary>
    /// Internal, so wrappers are made through the factory's CreateManaged; a zero pointer fails the
    /// assert.
    /// </summary>
    internal MeshGeometry3DAspect(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

  }
}
