/*
 * Wraps a native borehole handle in a managed object. Each method passes that handle to a matching
 * Djinee call, then calls GC.KeepAlive so the finalizer cannot release the handle while the call
 * is still running. Plain values come back as they are. Points, vectors, dates and IDs are wrapped
 * directly with new. Domain-object results go through the target type's factory and are released
 * once here when that factory reports found. IsType_ and AsType_ pairs stand in for 'is' and 'as'
 * casts, and a lazily created static factory turns native handles into wrappers whose finalizer
 * releases them once.
 */
namespace BradaTo.SDK
{
  using System;
  using System.Runtime.InteropServices;

  /*
   * DOMAIN OBJECT GENERATED CLASS
   */

  // This abstract domain objects collects information for boreholes in general, no matter whether they are virtual or real field measurements, e.g.
  // use IsType_*PredefinedClass_ and AsType_ methods to emulate 'is-a' and 'as'-cast behavior
  public class AbstractBorehole
  {
    /// <summary>
    /// Returns null when the native call gives a zero handle. Otherwise the handle is wrapped
    /// directly with new, with no factory lookup and no release here.
    /// </summary>
    public PointD3 GetPosition()
    {
      var valueOut = Djinee.AbstractBorehole_GetPosition(instance);
      var value = IntPtr.Zero != valueOut ? new PointD3(valueOut) : null;
      // GC.KeepAlive keeps this wrapper reachable until the native call has returned; without it
      // the finalizer could release instance while the call still uses it.
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// newPosition must not be null: its instance field is read without a check, so a null argument
    /// throws NullReferenceException before any native call is made.
    /// </summary>
    public void SetPosition(PointD3 newPosition)
    {
      var newPositionIn = newPosition.instance;
      Djinee.AbstractBorehole_SetPosition_PointD3(instance, newPositionIn);
      GC.KeepAlive(this);
      // Keeps the argument alive as well, so its handle stays valid for the whole native call.
      GC.KeepAlive(newPosition);
    }

    public VectorD3 GetDirection()
    {
      var valueOut = Djinee.AbstractBorehole_GetDirection(instance);
      var value = IntPtr.Zero != valueOut ? new VectorD3(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public double GetDiameter()
    {
      var valueOut = Djinee.AbstractBorehole_GetDiameter(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// A zero handle gives null. HasDate is a separate native query, and nothing in this wrapper
    /// ties the two calls together.
    /// </summary>
    public CalendarTime GetDate()
    {
      var valueOut = Djinee.AbstractBorehole_GetDate(instance);
      var value = IntPtr.Zero != valueOut ? new CalendarTime(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public bool HasDate()
    {
      var valueOut = Djinee.AbstractBorehole_HasDate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public ObjectID GetObjectID()
    {
      var valueOut = Djinee.AbstractBorehole_GetObjectID(instance);
      var value = IntPtr.Zero != valueOut ? new ObjectID(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public Guid GetGuid()
    {
      var valueOut = Djinee.AbstractBorehole_GetGuid(instance);
      var value = IntPtr.Zero != valueOut ? new Guid(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// CanImport, IsUpToDate and TryUpdate pass the native bool straight through to the caller.
    /// </summary>
    public bool CanImport()
    {
      var valueOut = Djinee.AbstractBorehole_CanImport(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public bool IsUpToDate()
    {
      var valueOut = Djinee.AbstractBorehole_IsUpToDate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public bool TryUpdate()
    {
      var valueOut = Djinee.AbstractBorehole_TryUpdate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public void Invalidate()
    {
      Djinee.AbstractBorehole_Invalidate(instance);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// A null manager is sent to the native call as a zero handle rather than rejected. A zero
    /// result gives null. Otherwise BIMObject.Factory maps the handle; if it reports found, this
    /// method releases the handle once, and if not, nothing is released here.
    /// </summary>
    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var optOut = Djinee.AbstractBorehole_TryGetBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? BIMObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.BIMObject_Release(optOut);
      GC.KeepAlive(this);
      // KeepAlive is called only for a non-null manager, the only case in which a real handle was
      // passed to the native call.
      if (manager != null) GC.KeepAlive(manager);
      return opt;
    }

    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var valueOut = Djinee.AbstractBorehole_GetOrCreateBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var value = IntPtr.Zero != valueOut ? BIMObject.Factory.Get(out found, valueOut) : null;
      // The found flag comes from the factory. Only a wrapper that already existed leads to the
      // extra release here.
      if (found) Djinee.BIMObject_Release(valueOut);
      GC.KeepAlive(this);
      if (manager != null) GC.KeepAlive(manager);
      return value;
    }

    /// <summary>
    /// A null bimObject is sent as a zero handle, and KeepAlive is then skipped for it.
    /// </summary>
    public void WriteBIMObject(BIMObject bimObject)
    {
      var bimObjectIn = null != bimObject ? bimObject.instance : IntPtr.Zero;
      Djinee.AbstractBorehole_WriteBIMObject_BIMObject(instance, bimObjectIn);
      GC.KeepAlive(this);
      if (bimObject != null) GC.KeepAlive(bimObject);
    }

    /// <summary>
    /// Each IsType_ method returns the native answer for one type. The matching AsType_ method
    /// returns a wrapper of that type, or null when the native call gives a zero handle.
    /// </summary>
    public bool IsType_CompProperties()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_CompProperties(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompProperties AsType_CompProperties()
    {
      var optOut = Djinee.AbstractBorehole_AsType_CompProperties(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompProperties.Factory.Get(out found, optOut) : null;
      // The release depends only on the found flag. A handle the factory reports found is released
      // once; a handle it does not report found is left unreleased here.
      if (found) Djinee.CompProperties_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_DomainObject()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_DomainObject(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public DomainObject AsType_DomainObject()
    {
      var optOut = Djinee.AbstractBorehole_AsType_DomainObject(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? DomainObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.DomainObject_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_CompUpdatable()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_CompUpdatable(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      var optOut = Djinee.AbstractBorehole_AsType_CompUpdatable(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompUpdatable.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompUpdatable_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_CompBIM()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_CompBIM(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompBIM AsType_CompBIM()
    {
      var optOut = Djinee.AbstractBorehole_AsType_CompBIM(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompBIM.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompBIM_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_AbstractBorehole()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_AbstractBorehole(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public AbstractBorehole AsType_AbstractBorehole()
    {
      var optOut = Djinee.AbstractBorehole_AsType_AbstractBorehole(instance);
      bool found = false;
      // The unqualified Factory here is this class's own static Factory.
      var opt = IntPtr.Zero != optOut ? Factory.Get(out found, optOut) : null;
      if (found) Djinee.AbstractBorehole_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_VirtualBorehole()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_VirtualBorehole(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public VirtualBorehole AsType_VirtualBorehole()
    {
      var optOut = Djinee.AbstractBorehole_AsType_VirtualBorehole(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? VirtualBorehole.Factory.Get(out found, optOut) : null;
      if (found) Djinee.VirtualBorehole_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_ConePenetrationTest()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_ConePenetrationTest(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public ConePenetrationTest AsType_ConePenetrationTest()
    {
      var optOut = Djinee.AbstractBorehole_AsType_ConePenetrationTest(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? ConePenetrationTest.Factory.Get(out found, optOut) : null;
      if (found) Djinee.ConePenetrationTest_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_Borehole()
    {
      var valueOut = Djinee.AbstractBorehole_IsType_Borehole(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public Borehole AsType_Borehole()
    {
      var optOut = Djinee.AbstractBorehole_AsType_Borehole(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? Borehole.Factory.Get(out found, optOut) : null;
      if (found) Djinee.Borehole_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    /// <summary>
    /// Turns a native handle into a managed wrapper for the DjineeFactory base. CreateManaged
    /// asserts that the handle is non-zero and wraps it in a new AbstractBorehole, whose finalizer
    /// later releases it.
    /// </summary>
    public class AbstractBoreholeFactory : DjineeFactory<AbstractBorehole>
    {
      internal override AbstractBorehole CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new AbstractBorehole(native);
      }
    }

    /// <summary>
    /// Lazily creates a single factory. The first read of factoryInstance is unlocked. On null, the
    /// write lock is taken and the field is checked again, so two threads that both saw null still
    /// end up with the same instance.
    /// </summary>
    public static AbstractBoreholeFactory Factory
    {
      get
      {
        AbstractBoreholeFactory factory = factoryInstance;
        if (null == factory)
        {
          locker.EnterWriteLock();
          if (null == factoryInstance) factoryInstance = new AbstractBoreholeFactory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }

    /// <summary>
    /// Native handle held by this wrapper. Zero means no handle is held, and the finalizer checks
    /// for that before releasing.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    /// <summary>
    /// Only code in this assembly can wrap a handle, and a zero handle trips the assertion.
    /// </summary>
    internal AbstractBorehole(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    private static AbstractBoreholeFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Releases the handle once and then zeroes the field, so a second run of this body would skip
    /// the release.
    /// </summary>
    ~AbstractBorehole()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.AbstractBorehole_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
}
