/*
 * Wraps a native point-aspect handle in a managed object and passes each query to a matching
 * Djinee native call. Each method ends with GC.KeepAlive(this), so the wrapper stays reachable
 * until the native call returns and its finalizer, which releases the handle, cannot run mid-call.
 * TryGetPoint passes the handle of a PointD3 taken from its factory. The As-type casts return
 * wrappers from the target type's factory. A lazily built static factory creates new wrappers.
 */
namespace BradaTo.SDK
{
  public class PointAspect
  {
    public bool TryGetPoint(out PointD3 aimPoint)
    {
      // The output PointD3 is created before the call so its native handle can be passed by
      // reference; the KeepAlive on aimPoint below keeps that handle valid until the call has
      // returned.
      aimPoint = PointD3.Factory.Get();
      System.IntPtr aimPointObject = aimPoint.instance;

      bool __ret = Djinee.PointAspect_TryGetPoint_PointD3(instance,ref aimPointObject);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimPoint);
      return __ret;
    }
  
    public ObjectID GetObjectID()
    {
      System.IntPtr __ret = Djinee.PointAspect_GetObjectID(instance);
      // A zero handle yields null; any other handle is wrapped directly in a new ObjectID rather
      // than going through a factory.
      ObjectID __retObj = System.IntPtr.Zero != __ret ? new ObjectID(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public Guid GetGuid()
    {
      System.IntPtr __ret = Djinee.PointAspect_GetGuid(instance);
      Guid __retObj = System.IntPtr.Zero != __ret ? new Guid(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public bool IsType_CompProperties() 
    {
      bool __ret = Djinee.PointAspect_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __ret = Djinee.PointAspect_AsType_CompProperties(instance);
      CompProperties __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        // If the factory reports found, the handle returned by this call is released at once;
        // otherwise it is left unreleased for the wrapper handed back.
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
      bool __ret = Djinee.PointAspect_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __ret = Djinee.PointAspect_AsType_DomainObject(instance);
      DomainObject __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = DomainObject.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.DomainObject_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }

    public class PointAspectFactory : DjineeFactory<PointAspect>
    {
      internal override PointAspect CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);

        return new PointAspect(native);
      }
    }
    private static PointAspectFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static PointAspectFactory Factory
    {
      get
      {
        PointAspectFactory factory = factoryInstance;
        // Double-checked creation: the unlocked read covers the usual case, and the recheck under
        // the write lock means two racing threads still build only one factory.
        if (factory == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
            factoryInstance = new PointAspectFactory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }


    internal System.IntPtr instance = System.IntPtr.Zero;
    internal PointAspect(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      this.instance = native;
    }
    ~PointAspect()
    {
      // Zeroing the handle after release means a repeated run of this body makes no second release
      // call.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.PointAspect_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    
  }

}
