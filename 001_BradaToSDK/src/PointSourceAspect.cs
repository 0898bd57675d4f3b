/*
 * Wraps a native point-source handle, exposing the point set it can supply along with a long run
 * of type tests and casts. Each of these forwards to a Djinee native call on the same instance
 * handle. Every method ends with GC.KeepAlive(this) so the wrapper, whose finalizer releases the
 * handle, stays reachable until the native call is done. Each As-type cast returns null for a zero
 * handle. Otherwise it fetches a wrapper from the target type's factory and releases the returned
 * handle when that factory reports it found. The static Factory property builds this class's
 * single factory lazily under a reader-writer lock.
 */
namespace BradaTo.SDK
{
  public class PointSourceAspect
  {
    public bool TryGetPoints(out PointD3Array aimPoints)
    {
      // The output array is created before the call so its native handle can be passed by
      // reference; the KeepAlive on aimPoints below keeps that handle valid until the call
      // returns.
      aimPoints = PointD3Array.Factory.Get();
      System.IntPtr aimPointsObject = aimPoints.instance;

      // The native boolean is returned as is, and aimPoints has already been assigned, so callers
      // get a non-null array object even when the result is false.
      bool __ret = Djinee.PointSourceAspect_TryGetPoints_PointD3Array(instance,ref aimPointsObject);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimPoints);
      return __ret;
    }
  
    public ObjectID GetObjectID()
    {
      System.IntPtr __ret = Djinee.PointSourceAspect_GetObjectID(instance);
      // Zero maps to null; any other handle becomes a new ObjectID each call, so two calls return
      // two distinct managed objects.
      ObjectID __retObj = System.IntPtr.Zero != __ret ? new ObjectID(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public Guid GetGuid()
    {
      System.IntPtr __ret = Djinee.PointSourceAspect_GetGuid(instance);
      // Guid here is a class, not System.Guid, since the expression can produce null; the
      // zero-to-null rule matches GetObjectID.
      Guid __retObj = System.IntPtr.Zero != __ret ? new Guid(__ret) : null;
      System.GC.KeepAlive(this);
      return __retObj;
    }
    
    public bool IsType_CompProperties() 
    {
      // Only tests whether the native object offers the CompProperties view; no wrapper is created
      // and nothing is released.
      bool __ret = Djinee.PointSourceAspect_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_CompProperties(instance);
      CompProperties __retObj;
      // Example: a zero handle returns null and nothing is released; a non-zero handle goes
      // through CompProperties.Factory, and if the factory reports it found, this call's handle is
      // released straight away.
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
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
      bool __ret = Djinee.PointSourceAspect_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public DomainObject AsType_DomainObject()
    {
      // Same cast rule as AsType_CompProperties, using DomainObject's factory and
      // DomainObject_Release.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_DomainObject(instance);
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
    public bool IsType_PointSourceAspect() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_PointSourceAspect(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public PointSourceAspect AsType_PointSourceAspect()
    {
      // Casting to this class's own type uses the static Factory below and
      // PointSourceAspect_Release, the same release call the finalizer makes.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_PointSourceAspect(instance);
      PointSourceAspect __retObj;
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
          Djinee.PointSourceAspect_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_CompUpdatable() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_CompUpdatable(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CompUpdatable AsType_CompUpdatable()
    {
      // Same null, factory and release steps, here with CompUpdatable's factory and release
      // function.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_CompUpdatable(instance);
      CompUpdatable __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = CompUpdatable.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.CompUpdatable_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_ImportPointsObject() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_ImportPointsObject(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public ImportPointsObject AsType_ImportPointsObject()
    {
      // The ImportPointsObject cast follows the same rule; only the factory and release function
      // differ.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_ImportPointsObject(instance);
      ImportPointsObject __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = ImportPointsObject.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.ImportPointsObject_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_PerspectivesDependent() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_PerspectivesDependent(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public PerspectivesDependent AsType_PerspectivesDependent()
    {
      // PerspectivesDependent cast: zero gives null, and a handle found in its factory is released
      // here.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_PerspectivesDependent(instance);
      PerspectivesDependent __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = PerspectivesDependent.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.PerspectivesDependent_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_DelayedCloudProspect() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_DelayedCloudProspect(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public DelayedCloudProspect AsType_DelayedCloudProspect()
    {
      // DelayedCloudProspect cast, with the same null and release handling as the casts above.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_DelayedCloudProspect(instance);
      DelayedCloudProspect __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = DelayedCloudProspect.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.DelayedCloudProspect_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_CloudExposure() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_CloudExposure(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CloudExposure AsType_CloudExposure()
    {
      // CloudExposure cast; the release happens only when CloudExposure.Factory reports found.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_CloudExposure(instance);
      CloudExposure __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = CloudExposure.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.CloudExposure_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_SpatStencil() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_SpatStencil(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public SpatStencil AsType_SpatStencil()
    {
      // SpatStencil cast, handled like the other casts through SpatStencil's own factory and
      // release function.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_SpatStencil(instance);
      SpatStencil __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = SpatStencil.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.SpatStencil_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_RangeStencil() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_RangeStencil(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public RangeStencil AsType_RangeStencil()
    {
      // RangeStencil cast; a zero handle gives null with no release call.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_RangeStencil(instance);
      RangeStencil __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = RangeStencil.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.RangeStencil_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_BallStencil() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_BallStencil(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public BallStencil AsType_BallStencil()
    {
      // BallStencil cast, using BallStencil.Factory and BallStencil_Release.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_BallStencil(instance);
      BallStencil __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = BallStencil.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.BallStencil_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_LongitudinalSection() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_LongitudinalSection(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public LongitudinalSection AsType_LongitudinalSection()
    {
      // LongitudinalSection cast, following the same found-then-release rule.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_LongitudinalSection(instance);
      LongitudinalSection __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = LongitudinalSection.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.LongitudinalSection_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_CrossSection() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_CrossSection(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public CrossSection AsType_CrossSection()
    {
      // CrossSection cast, following the same null and release rule.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_CrossSection(instance);
      CrossSection __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = CrossSection.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.CrossSection_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }
    public bool IsType_TrackIntegral() 
    {
      bool __ret = Djinee.PointSourceAspect_IsType_TrackIntegral(instance);
      System.GC.KeepAlive(this);
      return __ret;
    }
    
    public TrackIntegral AsType_TrackIntegral()
    {
      // TrackIntegral cast, the last of the casts, with the same handling as the others.
      System.IntPtr __ret = Djinee.PointSourceAspect_AsType_TrackIntegral(instance);
      TrackIntegral __retObj;
      if( System.IntPtr.Zero == __ret)
      {
        __retObj = null;
      }
      else
      {
        bool found;
        __retObj = TrackIntegral.Factory.Get(out found, __ret);
        if (found)
        {
          Djinee.TrackIntegral_Release(__ret);
        }
      }
      System.GC.KeepAlive(this);
      return __retObj;
    }

    public class PointSourceAspectFactory : DjineeFactory<PointSourceAspect>
    {
      /// <summary>
      /// Wraps a handle that must be non-zero, checked here and again in the constructor; the new
      /// object keeps the handle, and its finalizer releases it.
      /// </summary>
      internal override PointSourceAspect CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);

        return new PointSourceAspect(native);
      }
    }
    private static PointSourceAspectFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static PointSourceAspectFactory Factory
    {
      get
      {
        // The unlocked read returns quickly once the factory exists; only a null result takes the
        // write lock, where the recheck keeps racing threads from building a second factory.
        PointSourceAspectFactory factory = factoryInstance;
        if (factory == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
            factoryInstance = new PointSourceAspectFactory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }


    /// <summary>
    /// Holds zero until the constructor stores a handle, and is set back to zero by the finalizer
    /// after release.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal PointSourceAspect(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      this.instance = native;
    }
    ~PointSourceAspect()
    {
      // The zero check skips the release for a handle that is zero or already released, and
      // clearing the field afterwards prevents a second release.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.PointSourceAspect_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    
  }

}
