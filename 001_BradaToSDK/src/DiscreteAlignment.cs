/*
 * Wraps two native alignment objects, one built from a 2D polyline and one from a 3D polyline, as
 * managed classes whose methods each forward to a Djinee native entry point together with the
 * object's stored handle. Native objects come back as handles. A zero handle becomes null, and a
 * non-zero one is wrapped either by a direct constructor or through that type's Factory, whose
 * managed flag decides whether the fresh handle is released at once. Each call ends with
 * GC.KeepAlive on this object and on any wrapper arguments, so no finalizer can release a handle
 * while native code still uses it. Out parameters are preallocated through their own factories and
 * filled natively, while ref parameters pass through local copies; each class keeps a lazily
 * created static factory guarded by its own lock.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  /// <summary>
  /// Managed holder of a native 2D polyline alignment handle. The constructor is internal, so
  /// outside code gets instances through Polyline2DAlignmentFactory, and the finalizer releases the
  /// handle.
  /// </summary>
  public class Polyline2DAlignment
  {
    /// <summary>
    /// Returns null when native gives a zero handle. Otherwise the handle goes straight into the
    /// ObjectID constructor rather than through a factory, so there is no managed check or release
    /// in this method.
    /// </summary>
    public ObjectID GetObjectID()
    {
      var instanceTemp = Djinee.Polyline2DAlignment_GetObjectID(this.instance);
      ObjectID result = (System.IntPtr.Zero != instanceTemp ? new ObjectID(instanceTemp) : null);
      // Keeps this wrapper reachable until after the native call has returned, so its finalizer
      // cannot release instance while the call is still reading it.
      System.GC.KeepAlive(this);
      return result;
    }

    public Guid GetGuid()
    {
      var instanceTemp = Djinee.Polyline2DAlignment_GetGuid(this.instance);
      // Same shape as GetObjectID: a zero handle yields null, and any other handle is wrapped
      // directly by the Guid constructor.
      Guid result = (System.IntPtr.Zero != instanceTemp ? new Guid(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public BBox2D CreateBBox2D()
    {
      // Each call wraps whatever handle native returns as a new BBox2D, or gives null for a zero
      // handle.
      var instanceTemp = Djinee.Polyline2DAlignment_CreateBBox2D(this.instance);
      BBox2D result = (System.IntPtr.Zero != instanceTemp ? new BBox2D(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public void Evaluate2D(out PointD2 aim, Double s)
    {
      // The result point is allocated from PointD2.Factory before the call, and its handle is
      // passed by ref so the native routine writes the position for station s into that object.
      aim = PointD2.Factory.Get();
      var aimTemp = aim.instance;
      Djinee.Polyline2DAlignment_Evaluate2D_PointD2_Float64(this.instance, ref aimTemp, s);
      System.GC.KeepAlive(this);
      // aim also has to stay reachable, because its handle was handed to native code during the
      // call.
      System.GC.KeepAlive(aim);
    }

    public void EvaluateCross2D(out PointD2 aim, Double station, Double tValue)
    {
      // Follows the same fill-in pattern as Evaluate2D, with tValue forwarded alongside station.
      aim = PointD2.Factory.Get();
      var aimTemp = aim.instance;
      Djinee.Polyline2DAlignment_EvaluateCross2D_PointD2_Float64_Float64(this.instance, ref aimTemp, station, tValue);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public void Derive2D(out VectorD2 aim, Double s, byte r)
    {
      // r is forwarded unchanged as a byte; its meaning and valid range are decided by the native
      // routine.
      aim = VectorD2.Factory.Get();
      var aimTemp = aim.instance;
      Djinee.Polyline2DAlignment_Derive2D_VectorD2_Float64_UInt8(this.instance, ref aimTemp, s, r);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public bool TryProjectToCrossSection(ref Double aimTValue, ref Double aimStation, PointD2 point, bool orthogonal)
    {
      // Both ref values are copied into locals and passed to native by ref, so the caller's
      // current values reach the native routine as input too. point must be non-null, because
      // reading point.instance on null throws NullReferenceException before any native call.
      var aimTValueTemp = aimTValue;
      var aimStationTemp = aimStation;
      var pointTemp = point.instance;
      var resultValue = Djinee.Polyline2DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(this.instance, ref aimTValueTemp, ref aimStationTemp, pointTemp, orthogonal);
      System.GC.KeepAlive(this);
      // The native results are copied back only after the call returns, so the caller's variables
      // change whatever bool is returned.
      aimTValue = aimTValueTemp;
      aimStation = aimStationTemp;
      System.GC.KeepAlive(point);
      return resultValue;
    }

    public Double GetCurvature2D(Double station)
    {
      // Returns the native curvature at station as is; no range check on station happens here.
      var resultValue = Djinee.Polyline2DAlignment_GetCurvature2D_Float64(this.instance, station);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, Double startStation, Double endStation, Double newStartStation, AlignmentApproximator approximator)
    {
      // aimWasApproximated travels through a local ref copy and is written back after the call,
      // whether or not a curve was created.
      var aimWasApproximatedTemp = aimWasApproximated;
      // A null approximator becomes a zero handle, so null is passed on to native code instead of
      // throwing here.
      var approximatorTemp = (null != approximator ? approximator.instance : System.IntPtr.Zero);
      var instanceTemp = Djinee.Polyline2DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(this.instance, ref aimWasApproximatedTemp, startStation, endStation, newStartStation, approximatorTemp);
      Curve2D result = null;
      // A zero handle means no curve was produced, and the method returns null.
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        // Curve2D.Factory builds or looks up the wrapper. When it sets managed, the handle
        // returned by this particular call is released straight away through Curve2D_Release.
        result = Curve2D.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Curve2D_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      aimWasApproximated = aimWasApproximatedTemp;
      // KeepAlive applies only when a real approximator handle was handed over; with null there is
      // nothing to keep reachable.
      if (null != approximator)
      {
        System.GC.KeepAlive(approximator);
      }
      return result;
    }

    public bool IsValid()
    {
      // Forwards the validity check to native code and returns its answer unchanged.
      var resultValue = Djinee.Polyline2DAlignment_IsValid(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetStartStation()
    {
      // Start and end stations come from native code on each call and are not cached in this
      // wrapper.
      var resultValue = Djinee.Polyline2DAlignment_GetStartStation(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetEndStation()
    {
      var resultValue = Djinee.Polyline2DAlignment_GetEndStation(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Discretization TryCreateDiscretization(Double startStation, Double endStation, Double siteDeviation, Double verticalDeviation, Double minStepSize)
    {
      // All five limits are forwarded unchanged. A zero handle, meaning no discretization could be
      // made, yields null.
      var instanceTemp = Djinee.Polyline2DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(this.instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
      Discretization result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        // As with curves, a managed flag from Discretization.Factory releases this call's handle
        // at once.
        result = Discretization.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Discretization_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public void AddMainStations(Discretization discretization)
    {
      // A null discretization is passed as a zero handle. Only the handle crosses to native code,
      // so any change made natively to that object is seen through the same wrapper afterwards.
      var discretizationTemp = (null != discretization ? discretization.instance : System.IntPtr.Zero);
      Djinee.Polyline2DAlignment_AddMainStations_Discretization(this.instance, discretizationTemp);
      System.GC.KeepAlive(this);
      if (null != discretization)
      {
        System.GC.KeepAlive(discretization);
      }
    }

    public Discretization GetMainStations()
    {
      // Returns null for a zero handle; otherwise the result goes through Discretization.Factory
      // with the usual release when managed is set.
      var instanceTemp = Djinee.Polyline2DAlignment_GetMainStations(this.instance);
      Discretization result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        result = Discretization.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Discretization_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public void RefineDiscretization(Discretization discretization, Double siteDeviation, Double verticalDeviation)
    {
      var discretizationTemp = (null != discretization ? discretization.instance : System.IntPtr.Zero);
      // Works on the caller's discretization by handle and returns nothing, so any effect shows up
      // in that object.
      Djinee.Polyline2DAlignment_RefineDiscretization_Discretization_Float64_Float64(this.instance, discretizationTemp, siteDeviation, verticalDeviation);
      System.GC.KeepAlive(this);
      if (null != discretization)
      {
        System.GC.KeepAlive(discretization);
      }
    }

    /// <summary>
    /// Each IsType_ method asks native code whether the object supports the named type. The
    /// matching AsType_ method returns a wrapper of that type, or null when native gives a zero
    /// handle.
    /// </summary>
    public bool IsType_CompProperties()
    {
      var resultValue = Djinee.Polyline2DAlignment_IsType_CompProperties(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public CompProperties AsType_CompProperties()
    {
      var resultInstance = Djinee.Polyline2DAlignment_AsType_CompProperties(this.instance);
      CompProperties result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = CompProperties.Factory.Get(out resultManaged, resultInstance);
        // The cast's handle is released right away when the CompProperties factory reports
        // managed.
        if (resultManaged) { Djinee.CompProperties_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_DomainObject()
    {
      var resultValue = Djinee.Polyline2DAlignment_IsType_DomainObject(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public DomainObject AsType_DomainObject()
    {
      // Same cast pattern as AsType_CompProperties, here using DomainObject's factory and release
      // call.
      var resultInstance = Djinee.Polyline2DAlignment_AsType_DomainObject(this.instance);
      DomainObject result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = DomainObject.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.DomainObject_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_IAlignment()
    {
      var resultValue = Djinee.Polyline2DAlignment_IsType_IAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public IAlignment AsType_IAlignment()
    {
      // Cast to IAlignment; a zero handle gives null.
      var resultInstance = Djinee.Polyline2DAlignment_AsType_IAlignment(this.instance);
      IAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = IAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.IAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_IHorizontalAlignment()
    {
      var resultValue = Djinee.Polyline2DAlignment_IsType_IHorizontalAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public IHorizontalAlignment AsType_IHorizontalAlignment()
    {
      // Cast to IHorizontalAlignment; release follows the managed flag as in the other casts.
      var resultInstance = Djinee.Polyline2DAlignment_AsType_IHorizontalAlignment(this.instance);
      IHorizontalAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = IHorizontalAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.IHorizontalAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Lazily creates one shared factory for this class using double-checked locking.
    /// </summary>
    static public Polyline2DAlignmentFactory Factory
    {
      get
      {
        // Unlocked first read, so once the factory exists no lock is taken.
        if (null == factoryInstance)
        {
          // The second check inside the write lock matters when two threads both saw null. The
          // first creates the factory, and the second finds it set and skips creation, so only one
          // factory is made.
          locker.EnterWriteLock();
          if (null == factoryInstance) factoryInstance = new Polyline2DAlignmentFactory();
          locker.ExitWriteLock();
        }
        return factoryInstance;
      }
    }

    static private Polyline2DAlignmentFactory factoryInstance = null;
    /// <summary>
    /// Static, so one lock is shared by all Polyline2DAlignment objects; only the Factory getter
    /// uses it.
    /// </summary>
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Native handle owned by this wrapper. Zero means it was never set or has already been
    /// released by the finalizer.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    internal Polyline2DAlignment(System.IntPtr native)
    {
      // A zero handle is rejected by assertion, so every constructed wrapper starts out holding a
      // native object.
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native handle once and then zeros it. Because of the zero check, running this
    /// body again does not release twice.
    /// </summary>
    ~Polyline2DAlignment()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.Polyline2DAlignment_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    /// <summary>
    /// Factory for Polyline2DAlignment. Get builds one from a polyline, and CreateManaged is the
    /// hook that turns a raw handle into a wrapper.
    /// </summary>
    public class Polyline2DAlignmentFactory : DjineeFactory<Polyline2DAlignment>
    {
      public Polyline2DAlignment Get(Polyline2D polyline)
      {
        // polyline must be non-null, since its instance is read directly.
        var polylineTemp = polyline.instance;
        var instance = Djinee.Polyline2DAlignment_Factory_Get_Polyline2D(polylineTemp);
        Polyline2DAlignment result = null;
        if (System.IntPtr.Zero != instance)
        {
          bool managed = false;
          // Factory here is the outer class's static property, so the new handle goes through the
          // inherited Get. When that reports managed, the handle from this call is released.
          result = Factory.Get(out managed, instance);
          if (managed) { Djinee.Polyline2DAlignment_Release(instance); }
        }
        // Keeps polyline reachable until native code is done with its handle.
        GC.KeepAlive(polyline);
        return result;
      }

      /// <summary>
      /// Override that wraps a raw handle in a new Polyline2DAlignment; the assert refuses zero.
      /// </summary>
      internal override Polyline2DAlignment CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new Polyline2DAlignment(native);
      }
    }
  }
  /// <summary>
  /// Managed holder of a native alignment built from a 3D polyline. Besides the same 2D members as
  /// Polyline2DAlignment, it offers 3D evaluation, heights, vertical curvature, gradient polylines,
  /// and casts to vertical, spatial, discrete and projected types.
  /// </summary>
  public class DiscreteAlignment
  {
    public ObjectID GetObjectID()
    {
      var instanceTemp = Djinee.DiscreteAlignment_GetObjectID(this.instance);
      ObjectID result = (System.IntPtr.Zero != instanceTemp ? new ObjectID(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public Guid GetGuid()
    {
      var instanceTemp = Djinee.DiscreteAlignment_GetGuid(this.instance);
      // A zero handle yields null; any other handle is wrapped directly.
      Guid result = (System.IntPtr.Zero != instanceTemp ? new Guid(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public BBox3D CreateBBox3D()
    {
      // Wraps the native 3D box handle directly, or returns null for a zero handle.
      var instanceTemp = Djinee.DiscreteAlignment_CreateBBox3D(this.instance);
      BBox3D result = (System.IntPtr.Zero != instanceTemp ? new BBox3D(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public void Evaluate3D(out PointD3 aimPosition, Double station)
    {
      // A PointD3 is allocated first, and its handle is passed by ref for native code to write the
      // 3D position at station.
      aimPosition = PointD3.Factory.Get();
      var aimPositionTemp = aimPosition.instance;
      Djinee.DiscreteAlignment_Evaluate3D_PointD3_Float64(this.instance, ref aimPositionTemp, station);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimPosition);
    }

    public void EvaluateCross3D(out PointD3 aim, Double station, Double tValue, Double zValue)
    {
      aim = PointD3.Factory.Get();
      var aimTemp = aim.instance;
      // Same fill-in pattern with both tValue and zValue forwarded alongside station.
      Djinee.DiscreteAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64(this.instance, ref aimTemp, station, tValue, zValue);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public void Derive3D(out VectorD3 aim, Double station, byte r)
    {
      aim = VectorD3.Factory.Get();
      var aimTemp = aim.instance;
      // r is passed as a byte; its allowed values are decided by native code.
      Djinee.DiscreteAlignment_Derive3D_VectorD3_Float64_UInt8(this.instance, ref aimTemp, station, r);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public Double GetLongitudinalIncline(Double station)
    {
      // Returns the native incline at station without any check here.
      var resultValue = Djinee.DiscreteAlignment_GetLongitudinalIncline_Float64(this.instance, station);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetLength3D()
    {
      // Length comes from native code on each call and is not cached.
      var resultValue = Djinee.DiscreteAlignment_GetLength3D(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public BBox2D CreateBBox2D()
    {
      var instanceTemp = Djinee.DiscreteAlignment_CreateBBox2D(this.instance);
      // The 2D box is a separate native call from CreateBBox3D and has its own null-on-zero rule.
      BBox2D result = (System.IntPtr.Zero != instanceTemp ? new BBox2D(instanceTemp) : null);
      System.GC.KeepAlive(this);
      return result;
    }

    public void Evaluate2D(out PointD2 aim, Double s)
    {
      aim = PointD2.Factory.Get();
      var aimTemp = aim.instance;
      // The 2D evaluation fills a preallocated PointD2 by handle, as in the 3D version.
      Djinee.DiscreteAlignment_Evaluate2D_PointD2_Float64(this.instance, ref aimTemp, s);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public void EvaluateCross2D(out PointD2 aim, Double station, Double tValue)
    {
      aim = PointD2.Factory.Get();
      var aimTemp = aim.instance;
      // Same fill-in pattern as Evaluate2D, with tValue forwarded alongside station.
      Djinee.DiscreteAlignment_EvaluateCross2D_PointD2_Float64_Float64(this.instance, ref aimTemp, station, tValue);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public void Derive2D(out VectorD2 aim, Double s, byte r)
    {
      aim = VectorD2.Factory.Get();
      var aimTemp = aim.instance;
      // As in Derive2D of the other class, r is forwarded as a byte and interpreted natively.
      Djinee.DiscreteAlignment_Derive2D_VectorD2_Float64_UInt8(this.instance, ref aimTemp, s, r);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aim);
    }

    public bool TryProjectToCrossSection(ref Double aimTValue, ref Double aimStation, PointD2 point, bool orthogonal)
    {
      // Works like Polyline2DAlignment.TryProjectToCrossSection: ref copies go in, are written
      // back after the call, and a null point throws before native code runs.
      var aimTValueTemp = aimTValue;
      var aimStationTemp = aimStation;
      var pointTemp = point.instance;
      var resultValue = Djinee.DiscreteAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(this.instance, ref aimTValueTemp, ref aimStationTemp, pointTemp, orthogonal);
      System.GC.KeepAlive(this);
      aimTValue = aimTValueTemp;
      aimStation = aimStationTemp;
      System.GC.KeepAlive(point);
      return resultValue;
    }

    public Double GetCurvature2D(Double station)
    {
      var resultValue = Djinee.DiscreteAlignment_GetCurvature2D_Float64(this.instance, station);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, Double startStation, Double endStation, Double newStartStation, AlignmentApproximator approximator)
    {
      var aimWasApproximatedTemp = aimWasApproximated;
      // A null approximator is forwarded as a zero handle, and KeepAlive is then skipped for it.
      var approximatorTemp = (null != approximator ? approximator.instance : System.IntPtr.Zero);
      var instanceTemp = Djinee.DiscreteAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(this.instance, ref aimWasApproximatedTemp, startStation, endStation, newStartStation, approximatorTemp);
      Curve2D result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        // A non-zero handle goes through Curve2D.Factory, with an immediate release when managed
        // is set.
        result = Curve2D.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Curve2D_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      aimWasApproximated = aimWasApproximatedTemp;
      if (null != approximator)
      {
        System.GC.KeepAlive(approximator);
      }
      return result;
    }

    public bool IsValid()
    {
      // Validity, start and end stations are read from native code on each call.
      var resultValue = Djinee.DiscreteAlignment_IsValid(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetStartStation()
    {
      var resultValue = Djinee.DiscreteAlignment_GetStartStation(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetEndStation()
    {
      var resultValue = Djinee.DiscreteAlignment_GetEndStation(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Discretization TryCreateDiscretization(Double startStation, Double endStation, Double siteDeviation, Double verticalDeviation, Double minStepSize)
    {
      // A zero handle gives null; otherwise Discretization.Factory wraps it, with the usual
      // release rule.
      var instanceTemp = Djinee.DiscreteAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(this.instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
      Discretization result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        result = Discretization.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Discretization_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public void AddMainStations(Discretization discretization)
    {
      // Passes the caller's discretization by handle, or zero for null, so any change made
      // natively is seen through that same wrapper.
      var discretizationTemp = (null != discretization ? discretization.instance : System.IntPtr.Zero);
      Djinee.DiscreteAlignment_AddMainStations_Discretization(this.instance, discretizationTemp);
      System.GC.KeepAlive(this);
      if (null != discretization)
      {
        System.GC.KeepAlive(discretization);
      }
    }

    public Discretization GetMainStations()
    {
      // Returns null for a zero handle, else a factory-made wrapper.
      var instanceTemp = Djinee.DiscreteAlignment_GetMainStations(this.instance);
      Discretization result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        result = Discretization.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.Discretization_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public void RefineDiscretization(Discretization discretization, Double siteDeviation, Double verticalDeviation)
    {
      var discretizationTemp = (null != discretization ? discretization.instance : System.IntPtr.Zero);
      // Refines the given discretization in place by handle; nothing is returned.
      Djinee.DiscreteAlignment_RefineDiscretization_Discretization_Float64_Float64(this.instance, discretizationTemp, siteDeviation, verticalDeviation);
      System.GC.KeepAlive(this);
      if (null != discretization)
      {
        System.GC.KeepAlive(discretization);
      }
    }

    public Double EvaluateHeight(Double station)
    {
      // Height at station is returned straight from native code.
      var resultValue = Djinee.DiscreteAlignment_EvaluateHeight_Float64(this.instance, station);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double DeriveHeight(Double station, byte r)
    {
      // r is forwarded as a byte, like the r argument of Derive2D and Derive3D.
      var resultValue = Djinee.DiscreteAlignment_DeriveHeight_Float64_UInt8(this.instance, station, r);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public Double GetCurvature1D(Double station)
    {
      // Vertical curvature at station, forwarded without checks.
      var resultValue = Djinee.DiscreteAlignment_GetCurvature1D_Float64(this.instance, station);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public GradientePolyline TryCreateGradientePolyline(Double startStation, Double endStation, Double newStartStation)
    {
      // The three stations are forwarded unchanged. A zero handle, meaning no gradient polyline,
      // gives null.
      var instanceTemp = Djinee.DiscreteAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(this.instance, startStation, endStation, newStartStation);
      GradientePolyline result = null;
      if (System.IntPtr.Zero != instanceTemp)
      {
        bool managed = false;
        // When GradientePolyline.Factory sets managed, this call's handle is released at once.
        result = GradientePolyline.Factory.Get(out managed, instanceTemp);
        if (managed)
        {
          Djinee.GradientePolyline_Release(instanceTemp);
        }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// The IsType_/AsType_ pairs below cover more types than in Polyline2DAlignment, including this
    /// class itself and ProjectedPolyline2DAlignment.
    /// </summary>
    public bool IsType_CompProperties()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_CompProperties(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public CompProperties AsType_CompProperties()
    {
      var resultInstance = Djinee.DiscreteAlignment_AsType_CompProperties(this.instance);
      CompProperties result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        // Releases the cast handle when the CompProperties factory reports managed.
        result = CompProperties.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.CompProperties_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_DomainObject()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_DomainObject(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public DomainObject AsType_DomainObject()
    {
      // Cast to DomainObject; a zero handle gives null.
      var resultInstance = Djinee.DiscreteAlignment_AsType_DomainObject(this.instance);
      DomainObject result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = DomainObject.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.DomainObject_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_IAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_IAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public IAlignment AsType_IAlignment()
    {
      // Cast to IAlignment through that type's own factory.
      var resultInstance = Djinee.DiscreteAlignment_AsType_IAlignment(this.instance);
      IAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = IAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.IAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_IHorizontalAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_IHorizontalAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public IHorizontalAlignment AsType_IHorizontalAlignment()
    {
      // Cast to IHorizontalAlignment, with release when managed is set.
      var resultInstance = Djinee.DiscreteAlignment_AsType_IHorizontalAlignment(this.instance);
      IHorizontalAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = IHorizontalAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.IHorizontalAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_IVerticalAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_IVerticalAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public IVerticalAlignment AsType_IVerticalAlignment()
    {
      // Cast to the vertical interface, which Polyline2DAlignment does not expose.
      var resultInstance = Djinee.DiscreteAlignment_AsType_IVerticalAlignment(this.instance);
      IVerticalAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = IVerticalAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.IVerticalAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_ISpatialAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_ISpatialAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public ISpatialAlignment AsType_ISpatialAlignment()
    {
      // Cast to ISpatialAlignment; a zero handle gives null.
      var resultInstance = Djinee.DiscreteAlignment_AsType_ISpatialAlignment(this.instance);
      ISpatialAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = ISpatialAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.ISpatialAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_DiscreteAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_DiscreteAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    /// <summary>
    /// Even a cast to this same class goes through native code and this class's own Factory, so the
    /// result is whatever wrapper that factory gives for the returned handle.
    /// </summary>
    public DiscreteAlignment AsType_DiscreteAlignment()
    {
      var resultInstance = Djinee.DiscreteAlignment_AsType_DiscreteAlignment(this.instance);
      DiscreteAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = Factory.Get(out resultManaged, resultInstance);
        // The returned handle is released when the factory reports managed, the same as in the
        // other casts.
        if (resultManaged) { Djinee.DiscreteAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    public bool IsType_ProjectedPolyline2DAlignment()
    {
      var resultValue = Djinee.DiscreteAlignment_IsType_ProjectedPolyline2DAlignment(this.instance);
      System.GC.KeepAlive(this);
      return resultValue;
    }

    public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment()
    {
      // Cast to ProjectedPolyline2DAlignment; null when native gives a zero handle.
      var resultInstance = Djinee.DiscreteAlignment_AsType_ProjectedPolyline2DAlignment(this.instance);
      ProjectedPolyline2DAlignment result = null;
      if (System.IntPtr.Zero != resultInstance)
      {
        bool resultManaged = false;
        result = ProjectedPolyline2DAlignment.Factory.Get(out resultManaged, resultInstance);
        if (resultManaged) { Djinee.ProjectedPolyline2DAlignment_Release(resultInstance); }
      }
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Same double-checked lazy creation as Polyline2DAlignment.Factory, but with this class's own
    /// field and lock.
    /// </summary>
    static public DiscreteAlignmentFactory Factory
    {
      get
      {
        if (null == factoryInstance)
        {
          // Only one thread at a time can be inside this lock. A thread that waited sees the
          // factory already set and does not create a second one.
          locker.EnterWriteLock();
          if (null == factoryInstance) factoryInstance = new DiscreteAlignmentFactory();
          locker.ExitWriteLock();
        }
        return factoryInstance;
      }
    }

    static private DiscreteAlignmentFactory factoryInstance = null;
    /// <summary>
    /// This lock is separate from Polyline2DAlignment's lock, so creating the two factories never
    /// blocks each other.
    /// </summary>
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Native handle owned by this wrapper; it is set to zero once the finalizer has released it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    internal DiscreteAlignment(System.IntPtr native)
    {
      // Asserts a non-zero handle, so every DiscreteAlignment wraps a live native object.
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native handle once and clears it; with a zero handle it does nothing.
    /// </summary>
    ~DiscreteAlignment()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.DiscreteAlignment_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    /// <summary>
    /// Factory for DiscreteAlignment: Get builds one from a 3D polyline, and CreateManaged wraps
    /// raw handles for the inherited Get.
    /// </summary>
    public class DiscreteAlignmentFactory : DjineeFactory<DiscreteAlignment>
    {
      public DiscreteAlignment Get(Polyline3D polyline)
      {
        // polyline must be non-null; its handle is read before the native call.
        var polylineTemp = polyline.instance;
        var instance = Djinee.DiscreteAlignment_Factory_Get_Polyline3D(polylineTemp);
        DiscreteAlignment result = null;
        if (System.IntPtr.Zero != instance)
        {
          bool managed = false;
          // Routes the new handle through the inherited Get, and releases this call's handle when
          // managed comes back true.
          result = Factory.Get(out managed, instance);
          if (managed) { Djinee.DiscreteAlignment_Release(instance); }
        }
        // Keeps polyline alive until its handle is no longer needed by native code.
        GC.KeepAlive(polyline);
        return result;
      }

      /// <summary>
      /// Wraps a raw handle in a new DiscreteAlignment after asserting it is non-zero.
      /// </summary>
      internal override DiscreteAlignment CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new DiscreteAlignment(native);
      }
    }
  }
}
