/*
 * Wraps a native alignment object, held as the handle in instance, and forwards each operation
 * with that handle to a static Djinee entry point. Results come back as plain values, as values
 * written through ref or out parameters, or as native handles that are wrapped in managed objects,
 * with a zero handle turned into null. After each native call the method calls GC.KeepAlive on
 * this and on any wrapper arguments, so the finalizer cannot release a handle while native code
 * still uses it. The IsType_/AsType_ pairs test whether the same native object can be viewed as a
 * related type and return it wrapped as that type. Wrappers of this class are built from a
 * non-zero handle by the internal constructor, which the nested factory uses; the factory is
 * reached through the lazily created static Factory property.
 */
using System;

namespace BradaTo.SDK
{
  public class IHorizontalAlignment
  {
    /// <summary>
    /// Returns null when the native call yields a zero handle. Otherwise it builds a new BBox2D
    /// straight from the handle, without the factory lookup or the release step used by the
    /// Try/Get/AsType methods below.
    /// </summary>
    public BBox2D CreateBBox2D()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_CreateBBox2D(instance);
      BBox2D result_converted = IntPtr.Zero == result_native ? null : new BBox2D(result_native);
      // Keeps this wrapper reachable until the native call has returned; without it the finalizer
      // could run early and release instance while native code is still reading it.
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// The caller's value for aim is never read: a fresh PointD2 is taken from its factory and its
    /// handle is passed so the native side can write the evaluated position for the value s into
    /// that object.
    /// </summary>
    public void Evaluate2D(out PointD2 aim, double s)
    {
      aim = PointD2.Factory.Get();
      IntPtr aim_native = aim.instance;
      Djinee.IHorizontalAlignment_Evaluate2D_PointD2_Float64(instance, ref aim_native, s);
      GC.KeepAlive(this);
      // aim must stay alive until here, because the native call wrote through its handle; if aim
      // were collected earlier its native object could be released before the write.
      GC.KeepAlive(aim);
    }

    /// <summary>
    /// Works like Evaluate2D but passes two values, station and tValue, to the native evaluation.
    /// The result is written into a fresh PointD2 taken from the factory.
    /// </summary>
    public void EvaluateCross2D(out PointD2 aim, double station, double tValue)
    {
      aim = PointD2.Factory.Get();
      IntPtr aim_native = aim.instance;
      Djinee.IHorizontalAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance, ref aim_native, station, tValue);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }

    /// <summary>
    /// Fills a fresh VectorD2 from its factory through its handle. The Byte r is passed to the
    /// native call unchanged, with no range check here.
    /// </summary>
    public void Derive2D(out VectorD2 aim, double s, Byte r)
    {
      aim = VectorD2.Factory.Get();
      IntPtr aim_native = aim.instance;
      Djinee.IHorizontalAlignment_Derive2D_VectorD2_Float64_UInt8(instance, ref aim_native, s, r);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }

    /// <summary>
    /// aimTValue and aimStation are both input and output: their current values go in, and the
    /// values the native call leaves in the local copies are written back even when it returns
    /// false. point must not be null, because point.instance is read without a check.
    /// </summary>
    public Boolean TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, Boolean orthogonal)
    {
      // The ref parameters are copied into locals and the locals are passed by ref. The caller's
      // variables are only updated after the call returns.
      double aimTValue_modified = aimTValue;
      double aimStation_modified = aimStation;
      IntPtr point_native = point.instance;
      Boolean result_converted = Djinee.IHorizontalAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref aimTValue_modified, ref aimStation_modified, point_native, orthogonal);
      GC.KeepAlive(this);
      aimTValue = aimTValue_modified;
      aimStation = aimStation_modified;
      GC.KeepAlive(point);
      return result_converted;
    }

    /// <summary>
    /// Returns the native result for station directly; no range check on station is done here.
    /// </summary>
    public double GetCurvature2D(double station)
    {
      double result_converted = Djinee.IHorizontalAlignment_GetCurvature2D_Float64(instance, station);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// approximator may be null and is then passed as a zero handle. aimWasApproximated is written
    /// back from the native call whether or not a curve is returned. A zero result handle becomes a
    /// null Curve2D.
    /// </summary>
    public Curve2D TryCreateCurve2D(ref Boolean aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator)
    {
      Boolean aimWasApproximated_modified = aimWasApproximated;
      IntPtr approximator_native = null != approximator ? approximator.instance : IntPtr.Zero;
      IntPtr result_native = Djinee.IHorizontalAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance, ref aimWasApproximated_modified, startStation, endStation, newStartStation, approximator_native);
      Curve2D result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        // Factory.Get is given the returned handle and reports through found whether it already
        // held a wrapper for it.
        result_converted = Curve2D.Factory.Get(out found, result_native);
        // When found is true, the handle from this call is released right away. When found is
        // false, the handle is left with the wrapper that Get returned.
        if(found)
          Djinee.Curve2D_Release(result_native);
      }
      GC.KeepAlive(this);
      aimWasApproximated = aimWasApproximated_modified;
      // approximator is kept alive only when it was given, since GC.KeepAlive on null has nothing
      // to hold.
      if (null != approximator)
        GC.KeepAlive(approximator);
      return result_converted;
    }

    /// <summary>
    /// Returns the native validity flag as is. The other methods do not check it before they call
    /// native code.
    /// </summary>
    public Boolean IsValid()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsValid(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// The start and end stations come straight from the native object on each call and are not
    /// cached. A caller that needs the range should read both getters.
    /// </summary>
    public double GetStartStation()
    {
      double result_converted = Djinee.IHorizontalAlignment_GetStartStation(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public double GetEndStation()
    {
      double result_converted = Djinee.IHorizontalAlignment_GetEndStation(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Passes all five numbers to native code unchanged and returns null when no discretization is
    /// produced. A non-null handle goes through the same found/release step as TryCreateCurve2D.
    /// </summary>
    public Discretization TryCreateDiscretization(double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize)
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
      Discretization result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Discretization.Factory.Get(out found, result_native);
        if(found)
          Djinee.Discretization_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// discretization may be null and is then passed as a zero handle. The native call changes the
    /// given object in place, and nothing is returned.
    /// </summary>
    public void AddMainStations(Discretization discretization)
    {
      IntPtr discretization_native = null != discretization ? discretization.instance : IntPtr.Zero;
      Djinee.IHorizontalAlignment_AddMainStations_Discretization(instance, discretization_native);
      GC.KeepAlive(this);
      if(null != discretization)
        GC.KeepAlive(discretization);
    }

    /// <summary>
    /// Returns a new or existing Discretization wrapper, or null when the native object returns a
    /// zero handle.
    /// </summary>
    public Discretization GetMainStations()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_GetMainStations(instance);
      Discretization result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Discretization.Factory.Get(out found, result_native);
        if(found)
          Djinee.Discretization_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Changes the given discretization in place, using the two deviation values. As in
    /// AddMainStations, a null argument becomes a zero handle.
    /// </summary>
    public void RefineDiscretization(Discretization discretization, double siteDeviation, double verticalDeviation)
    {
      IntPtr discretization_native = null != discretization ? discretization.instance : IntPtr.Zero;
      Djinee.IHorizontalAlignment_RefineDiscretization_Discretization_Float64_Float64(instance, discretization_native, siteDeviation, verticalDeviation);
      GC.KeepAlive(this);
      if(null != discretization)
        GC.KeepAlive(discretization);
    }

    /// <summary>
    /// Each IsType_ method only asks the native side whether the object supports the named type.
    /// Calling the matching AsType_ method and checking for null answers the same question and also
    /// returns the converted object.
    /// </summary>
    public Boolean IsType_IAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_IAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Returns the same native object viewed as IAlignment, or null when the conversion gives a
    /// zero handle. A found wrapper means the extra handle is released, as in the other factory
    /// lookups.
    /// </summary>
    public IAlignment AsType_IAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_IAlignment(instance);
      IAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = IAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.IAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_IHorizontalAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_IHorizontalAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Converts to this class's own type, so it uses this class's Factory, not a separate one. The
    /// result may be a wrapper other than this one.
    /// </summary>
    public IHorizontalAlignment AsType_IHorizontalAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_IHorizontalAlignment(instance);
      IHorizontalAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Factory.Get(out found, result_native);
        if(found)
          Djinee.IHorizontalAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_IVerticalAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_IVerticalAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Same pattern as the other AsType_ methods: a zero handle gives null, and a wrapper that the
    /// factory already held has the handle from this call released.
    /// </summary>
    public IVerticalAlignment AsType_IVerticalAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_IVerticalAlignment(instance);
      IVerticalAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = IVerticalAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.IVerticalAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_ISpatialAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_ISpatialAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Returns null when the native object cannot be viewed as ISpatialAlignment; otherwise the
    /// wrapper comes from ISpatialAlignment.Factory.
    /// </summary>
    public ISpatialAlignment AsType_ISpatialAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_ISpatialAlignment(instance);
      ISpatialAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = ISpatialAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.ISpatialAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_Widening3DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_Widening3DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public Widening3DAlignment AsType_Widening3DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_Widening3DAlignment(instance);
      Widening3DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Widening3DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.Widening3DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_CompProperties()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// A zero handle gives null. When the CompProperties factory reports found, the handle is
    /// released through CompProperties_Release.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_CompProperties(instance);
      CompProperties result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = CompProperties.Factory.Get(out found, result_native);
        if(found)
          Djinee.CompProperties_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_DomainObject()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_DomainObject(instance);
      DomainObject result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = DomainObject.Factory.Get(out found, result_native);
        if(found)
          Djinee.DomainObject_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_DiscreteAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_DiscreteAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Each AsType_ method must release with the entry point that matches the type it converted to;
    /// here that is DiscreteAlignment_Release.
    /// </summary>
    public DiscreteAlignment AsType_DiscreteAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_DiscreteAlignment(instance);
      DiscreteAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = DiscreteAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.DiscreteAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_ProjectedPolyline2DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_ProjectedPolyline2DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_ProjectedPolyline2DAlignment(instance);
      ProjectedPolyline2DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = ProjectedPolyline2DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.ProjectedPolyline2DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_BBSplineAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_BBSplineAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public BBSplineAlignment AsType_BBSplineAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_BBSplineAlignment(instance);
      BBSplineAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = BBSplineAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.BBSplineAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_Route3DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_Route3DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public Route3DAlignment AsType_Route3DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_Route3DAlignment(instance);
      Route3DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Route3DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.Route3DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_CombinedAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_CombinedAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Same conversion pattern: a null result means the native object is not a CombinedAlignment,
    /// and the found check decides whether the new handle is released.
    /// </summary>
    public CombinedAlignment AsType_CombinedAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_CombinedAlignment(instance);
      CombinedAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = CombinedAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.CombinedAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_Widening2DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_Widening2DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public Widening2DAlignment AsType_Widening2DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_Widening2DAlignment(instance);
      Widening2DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Widening2DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.Widening2DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_Route2DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_Route2DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    public Route2DAlignment AsType_Route2DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_Route2DAlignment(instance);
      Route2DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Route2DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.Route2DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    public Boolean IsType_Polyline2DAlignment()
    {
      Boolean result_converted = Djinee.IHorizontalAlignment_IsType_Polyline2DAlignment(instance);
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Last conversion in the set. Like the others, it keeps this alive until after the factory
    /// lookup so the source handle stays valid during the conversion.
    /// </summary>
    public Polyline2DAlignment AsType_Polyline2DAlignment()
    {
      IntPtr result_native = Djinee.IHorizontalAlignment_AsType_Polyline2DAlignment(instance);
      Polyline2DAlignment result_converted;
      if(IntPtr.Zero == result_native)
      {
        result_converted = null;
      }
      else
      {
        Boolean found = false;
        result_converted = Polyline2DAlignment.Factory.Get(out found, result_native);
        if(found)
          Djinee.Polyline2DAlignment_Release(result_native);
      }
      GC.KeepAlive(this);
      return result_converted;
    }

    /// <summary>
    /// Native handle for this object, zero only after the finalizer has released it. Each method
    /// passes it to native code without checking for zero.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>
    /// Takes over the given handle. The finalizer releases it once, so the caller must not release
    /// the same handle again.
    /// </summary>
    internal IHorizontalAlignment(IntPtr native)
    {
      // A zero handle is treated as a programming error here; conversion methods map a zero handle
      // to null before any wrapper is built.
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the native handle when the wrapper is collected. The zero check skips the release
    /// when instance is already zero.
    /// </summary>
    ~IHorizontalAlignment()
    {
      if(IntPtr.Zero != instance)
      {
        Djinee.IHorizontalAlignment_Release(instance);
        // Zeroing the field after release means a second run of this code finds zero and does not
        // release the handle again.
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Created on first use of the Factory property and then shared by every caller.
    /// </summary>
    private static IHorizontalAlignmentFactory factoryInstance = null;
    /// <summary>
    /// Only its write lock is used, to serialise creation of factoryInstance.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Turns a native handle into an IHorizontalAlignment through CreateManaged. The lookup behind
    /// Get, which reports found, comes from DjineeFactory.
    /// </summary>
    public class IHorizontalAlignmentFactory : DjineeFactory<IHorizontalAlignment>
    {
      internal override IHorizontalAlignment CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new IHorizontalAlignment(native);
      }
    }

    /// <summary>
    /// Uses double-checked creation: a fast read with no lock, then a locked check and create. For
    /// example, two threads that both see null at first take the lock in turn; the first creates
    /// the factory, and the second finds it already set and reuses it.
    /// </summary>
    public static IHorizontalAlignmentFactory Factory
    {
      get
      {
        // Reads the field once into a local so the null check and the returned value refer to the
        // same object.
        IHorizontalAlignmentFactory instance = factoryInstance;
        if(instance == null)
        {
          locker.EnterWriteLock();
          // Checking again under the lock stops a second thread, which waited on the lock, from
          // creating a second factory.
          if (factoryInstance == null)
            factoryInstance = new IHorizontalAlignmentFactory();
          instance = factoryInstance;
          // The lock is released on the normal path only; there is no try/finally around the
          // creation.
          locker.ExitWriteLock();
        }
        return instance;
      }
    }


  }

}
