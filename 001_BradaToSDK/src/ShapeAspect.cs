/*
 * Wraps a native shape-aspect handle and forwards each query to a matching Djinee native call on
 * that handle. GC.KeepAlive(this) at the end of every method keeps the wrapper, and so the handle
 * its finalizer releases, alive until the native call has returned. TryGetShapes passes the handle
 * of an Array_ShapeGeometry from its factory by reference. The As-type casts turn a returned
 * handle into null or into a factory wrapper, releasing the handle when the factory reports it
 * found. A single static factory, created lazily under a lock, builds new ShapeAspect wrappers.
 */
namespace BradaTo.SDK
{
  public class ShapeAspect
  {
    public bool TryGetShapes(out Array_ShapeGeometry aimShapes)
    {
      // The output array is created before the native call so its handle can be passed by
      // reference; the KeepAlive on aimShapes keeps that handle valid until the call returns, and
      // aimShapes is set even when the result is false.
      aimShapes = Array_ShapeGeometry.Factory.Get();
      System.IntPtr aimShapesObject = aimShapes.instance;

      bool __ret = Djinee.ShapeAspect_TryGetShapes_Array_ShapeGeometry(instance,ref aimShapesObject);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimShapes);
      return __ret;
    }
  
    public ObjectID GetObjectID()
    {
      System.IntPtr __ret = Djinee.ShapeAspect_GetObjectID(instance);
      // A zero handle becomes null; any other handle is wrapped in a new ObjectID on each call.
      ObjectID __retObj = System.IntPtr.Zero != __ret ? new ObjectID(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public Guid GetGuid()
    {
      System.IntPtr __ret = Djinee.ShapeAspect_GetGuid(instance);
      // Guid is a class in this SDK rather than System.Guid, because the expression can produce
      // null.
      Guid __retObj = System.IntPtr.Zero != __ret ? new Guid(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public bool IsType_CompProperties() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_CompProperties(instance);
      CompProperties __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        // If CompProperties.Factory reports found, the handle from this call is released here;
        // otherwise it is not released here and is left to the wrapper that is returned.
        __retObj = CompProperties.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.CompProperties_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_DomainObject() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_DomainObject(instance);
      DomainObject __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        // DomainObject cast with the same rule: zero gives null, and a found handle is released at
        // once.
        __retObj = DomainObject.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.DomainObject_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_CompUpdatable() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_CompUpdatable(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CompUpdatable AsType_CompUpdatable()
    {
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_CompUpdatable(instance);
      CompUpdatable __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        // CompUpdatable cast, following the same null and release steps.
        __retObj = CompUpdatable.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.CompUpdatable_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_ShapeAspect() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_ShapeAspect(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public ShapeAspect AsType_ShapeAspect()
    {
      // Casting to ShapeAspect itself goes through this class's static Factory and releases with
      // ShapeAspect_Release, the same call the finalizer makes.
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_ShapeAspect(instance);
      ShapeAspect __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.ShapeAspect_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_IsoGeneratorObject() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_IsoGeneratorObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public IsoGeneratorObject AsType_IsoGeneratorObject()
    {
      // IsoGeneratorObject cast, handled the same way through its own factory and release
      // function.
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_IsoGeneratorObject(instance);
      IsoGeneratorObject __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = IsoGeneratorObject.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.IsoGeneratorObject_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_MeshGeometry3DAspect() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_MeshGeometry3DAspect(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public MeshGeometry3DAspect AsType_MeshGeometry3DAspect()
    {
      // MeshGeometry3DAspect cast; a zero handle returns null without a release call.
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_MeshGeometry3DAspect(instance);
      MeshGeometry3DAspect __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = MeshGeometry3DAspect.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.MeshGeometry3DAspect_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_OmniObject() 
    {
      bool __ret = Djinee.ShapeAspect_IsType_OmniObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public OmniObject AsType_OmniObject()
    {
      // OmniObject cast; the release happens only when OmniObject.Factory reports found.
      System.IntPtr __ret = Djinee.ShapeAspect_AsType_OmniObject(instance);
      OmniObject __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = OmniObject.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.OmniObject_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }

    public class ShapeAspectFactory : DjineeFactory<ShapeAspect>
    {
      /// <summary>
      /// Requires a non-zero handle; the new wrapper keeps it, and its finalizer later releases it.
      /// </summary>
      internal override ShapeAspect CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);

        return new ShapeAspect(native);
      }
    }
    private static ShapeAspectFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static ShapeAspectFactory Factory
    {
      get
      {
        // Double-checked creation: the recheck under the write lock lets only the first of several
        // racing threads create the factory.
        ShapeAspectFactory factory = factoryInstance;
        if (factory == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
            factoryInstance = new ShapeAspectFactory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }


    /// <summary>
    /// Zero until the constructor stores a handle; the finalizer resets it to zero after release.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal ShapeAspect(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      this.instance = native;
    }
    ~ShapeAspect()
    {
      // The check and the reset together ensure the handle is released at most once.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.ShapeAspect_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    
  }

}
