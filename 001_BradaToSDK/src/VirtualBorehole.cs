/*
 * Wraps a native virtual-borehole handle. Unlike AbstractBorehole, it can also read and write
 * depth. Every method forwards to a Djinee call with the handle and ends with GC.KeepAlive, so the
 * finalizer cannot release the handle during the call. Domain-object results go through the target
 * type's factory and are released once when it reports found; points, vectors, dates and IDs are
 * wrapped directly with new. Its factory adds a Get by Guid and UString name, and the static
 * Factory is created lazily under a lock.
 */
namespace BradaTo.SDK
{
  using System;
  using System.Runtime.InteropServices;

  /*
   * DOMAIN OBJECT GENERATED CLASS
   */

  // This borehole is virtual. It was not retrieved by a field measurement, but has been introduced to the geologic model for depicting something relevant case specific.
  // use IsType_*PredefinedClass_ and AsType_ methods to emulate 'is-a' and 'as'-cast behavior
  public class VirtualBorehole
  {
    /// <summary>
    /// Depth is a plain double passed straight between the native side and the caller. SetDepth
    /// forwards newDepth unchanged, with no range check in this wrapper.
    /// </summary>
    public double GetDepth()
    {
      var valueOut = Djinee.VirtualBorehole_GetDepth(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public void SetDepth(double newDepth)
    {
      Djinee.VirtualBorehole_SetDepth_Float64(instance, newDepth);
      GC.KeepAlive(this);
    }

    public PointD3 GetPosition()
    {
      var valueOut = Djinee.VirtualBorehole_GetPosition(instance);
      var value = IntPtr.Zero != valueOut ? new PointD3(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// Reads newPosition.instance without a null check, so a null argument throws
    /// NullReferenceException. The argument is kept alive until the native call returns.
    /// </summary>
    public void SetPosition(PointD3 newPosition)
    {
      var newPositionIn = newPosition.instance;
      Djinee.VirtualBorehole_SetPosition_PointD3(instance, newPositionIn);
      GC.KeepAlive(this);
      GC.KeepAlive(newPosition);
    }

    /// <summary>
    /// A zero handle gives null. The vector is wrapped directly with new, not through a factory.
    /// </summary>
    public VectorD3 GetDirection()
    {
      var valueOut = Djinee.VirtualBorehole_GetDirection(instance);
      var value = IntPtr.Zero != valueOut ? new VectorD3(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public double GetDiameter()
    {
      var valueOut = Djinee.VirtualBorehole_GetDiameter(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// A zero handle gives null. HasDate is a separate native call, and nothing here ties the two
    /// together.
    /// </summary>
    public CalendarTime GetDate()
    {
      var valueOut = Djinee.VirtualBorehole_GetDate(instance);
      var value = IntPtr.Zero != valueOut ? new CalendarTime(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public bool HasDate()
    {
      var valueOut = Djinee.VirtualBorehole_HasDate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public ObjectID GetObjectID()
    {
      var valueOut = Djinee.VirtualBorehole_GetObjectID(instance);
      var value = IntPtr.Zero != valueOut ? new ObjectID(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public Guid GetGuid()
    {
      var valueOut = Djinee.VirtualBorehole_GetGuid(instance);
      var value = IntPtr.Zero != valueOut ? new Guid(valueOut) : null;
      GC.KeepAlive(this);
      return value;
    }

    public bool CanImport()
    {
      var valueOut = Djinee.VirtualBorehole_CanImport(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public bool IsUpToDate()
    {
      var valueOut = Djinee.VirtualBorehole_IsUpToDate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// Returns the native bool unchanged.
    /// </summary>
    public bool TryUpdate()
    {
      var valueOut = Djinee.VirtualBorehole_TryUpdate(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public void Invalidate()
    {
      Djinee.VirtualBorehole_Invalidate(instance);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// A null manager becomes a zero handle. Trace: the native call returns handle h and
    /// BIMObject.Factory.Get sets found to true, so h is released once here; had found stayed
    /// false, h would be left unreleased here.
    /// </summary>
    public BIMObject TryGetBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var optOut = Djinee.VirtualBorehole_TryGetBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? BIMObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.BIMObject_Release(optOut);
      GC.KeepAlive(this);
      if (manager != null) GC.KeepAlive(manager);
      return opt;
    }

    public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
    {
      var managerIn = null != manager ? manager.instance : IntPtr.Zero;
      var valueOut = Djinee.VirtualBorehole_GetOrCreateBIMObject_BIMStorageManager(instance, managerIn);
      bool found = false;
      var value = IntPtr.Zero != valueOut ? BIMObject.Factory.Get(out found, valueOut) : null;
      if (found) Djinee.BIMObject_Release(valueOut);
      GC.KeepAlive(this);
      if (manager != null) GC.KeepAlive(manager);
      return value;
    }

    /// <summary>
    /// A null bimObject is passed as a zero handle, and KeepAlive is skipped for it.
    /// </summary>
    public void WriteBIMObject(BIMObject bimObject)
    {
      var bimObjectIn = null != bimObject ? bimObject.instance : IntPtr.Zero;
      Djinee.VirtualBorehole_WriteBIMObject_BIMObject(instance, bimObjectIn);
      GC.KeepAlive(this);
      if (bimObject != null) GC.KeepAlive(bimObject);
    }

    /// <summary>
    /// IsType_ asks the native side for a yes or no. AsType_ returns the typed wrapper through that
    /// type's factory, or null for a zero handle.
    /// </summary>
    public bool IsType_CompProperties()
    {
      var valueOut = Djinee.VirtualBorehole_IsType_CompProperties(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompProperties AsType_CompProperties()
    {
      var optOut = Djinee.VirtualBorehole_AsType_CompProperties(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompProperties.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompProperties_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_DomainObject()
    {
      var valueOut = Djinee.VirtualBorehole_IsType_DomainObject(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public DomainObject AsType_DomainObject()
    {
      var optOut = Djinee.VirtualBorehole_AsType_DomainObject(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? DomainObject.Factory.Get(out found, optOut) : null;
      if (found) Djinee.DomainObject_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_CompUpdatable()
    {
      var valueOut = Djinee.VirtualBorehole_IsType_CompUpdatable(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      var optOut = Djinee.VirtualBorehole_AsType_CompUpdatable(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompUpdatable.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompUpdatable_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_CompBIM()
    {
      var valueOut = Djinee.VirtualBorehole_IsType_CompBIM(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    public CompBIM AsType_CompBIM()
    {
      var optOut = Djinee.VirtualBorehole_AsType_CompBIM(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? CompBIM.Factory.Get(out found, optOut) : null;
      if (found) Djinee.CompBIM_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    public bool IsType_AbstractBorehole()
    {
      var valueOut = Djinee.VirtualBorehole_IsType_AbstractBorehole(instance);
      var value = valueOut;
      GC.KeepAlive(this);
      return value;
    }

    /// <summary>
    /// Returns the AbstractBorehole view of this object. The result goes through
    /// AbstractBorehole.Factory, so the found flag decides whether the handle is released.
    /// </summary>
    public AbstractBorehole AsType_AbstractBorehole()
    {
      var optOut = Djinee.VirtualBorehole_AsType_AbstractBorehole(instance);
      bool found = false;
      var opt = IntPtr.Zero != optOut ? AbstractBorehole.Factory.Get(out found, optOut) : null;
      if (found) Djinee.AbstractBorehole_Release(optOut);
      GC.KeepAlive(this);
      return opt;
    }
    /// <summary>
    /// Factory for virtual boreholes. Besides CreateManaged, it offers a lookup by ID and name.
    /// </summary>
    public class VirtualBoreholeFactory : DjineeFactory<VirtualBorehole>
    {
      /// <summary>
      /// id and name must not be null, because their instance fields are read without a check. A
      /// zero result gives null.
      /// </summary>
      public VirtualBorehole Get(Guid id, UString name)
      {
        var idIn = id.instance;
        var nameIn = name.instance;
        var optOut = Djinee.VirtualBorehole_Factory_Get_Guid_UString(idIn, nameIn);
        bool found = false;
        // The handle goes through the shared factory so that an existing wrapper is reused. A reused
        // wrapper causes one extra release, as in the instance methods.
        var opt = IntPtr.Zero != optOut ? VirtualBorehole.Factory.Get(out found, optOut) : null;
        if (found) Djinee.VirtualBorehole_Release(optOut);
        // Both arguments are kept alive so their handles stay valid during the native lookup.
        GC.KeepAlive(id);
        GC.KeepAlive(name);
        return opt;
      }

      /// <summary>
      /// Asserts that the handle is non-zero and wraps it in a new VirtualBorehole, whose finalizer
      /// releases it.
      /// </summary>
      internal override VirtualBorehole CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new VirtualBorehole(native);
      }
    }

    /// <summary>
    /// Created once, on first use. The unlocked read is the fast path; on null, the write lock and
    /// a second check keep racing threads from making two factories.
    /// </summary>
    public static VirtualBoreholeFactory Factory
    {
      get
      {
        VirtualBoreholeFactory factory = factoryInstance;
        if (null == factory)
        {
          locker.EnterWriteLock();
          if (null == factoryInstance) factoryInstance = new VirtualBoreholeFactory();
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }

    /// <summary>
    /// Handle held by this wrapper; zero means no handle is held.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    internal VirtualBorehole(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    private static VirtualBoreholeFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Releases the handle once on collection and zeroes the field, so the release is not repeated.
    /// </summary>
    ~VirtualBorehole()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.VirtualBorehole_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
}
