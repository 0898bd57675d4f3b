namespace BradaTo.SDK {
  using System;
  using System.Runtime.InteropServices;
  using System.Linq;
  
  public partial class GradienteAlignment {
    /// <summary>
    /// Returns the Gradient polyline created from the GradienteAlignment 
    /// </summary>
    /// <returns>[optional] Can be nullptr Pointer to the Gradient polyline created from the GradienteAlignment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public GradientePolyline GetGradientePolyline() {
      // The polyline getter returns null when the native side has no polyline set.
      IntPtr result = Djinee.GradienteAlignment_GetGradientePolyline(instance
        );
      bool found = false; GradientePolyline __result = (IntPtr.Zero == result) ? null : GradientePolyline.Factory.Get(out found, result);
      // The reference from the call is released only when an existing managed wrapper was reused for it.
      if (found) { Djinee.GradientePolyline_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Sets the Gradient polyline for the GradienteAlignment 
    /// </summary>
    /// <param name="newGradientePolyline">[passing] (In-Param) The new gradient polyline</param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public void SetGradientePolyline(GradientePolyline newGradientePolyline) {
      // A null polyline is passed as a null native pointer.
      IntPtr newGradientePolyline__cspp = (newGradientePolyline != null) ? newGradientePolyline.instance : IntPtr.Zero;
      Djinee.GradienteAlignment_SetGradientePolyline_GradientePolyline(instance
        , newGradientePolyline__cspp);
      GC.KeepAlive(this);
      // The polyline must stay reachable until the native call has returned, so its pointer
      // remains valid during the call.
      if (newGradientePolyline != null) { GC.KeepAlive(newGradientePolyline); }
    }
    
    /// <summary>
    /// Evaluates the alignment at specified position respectively station 
    /// </summary>
    /// <param name="station">[mandatory] (In-Param) The station where the alignment hight should be evaluated</param>
    /// <returns>[mandatory] The evaluated alignment height </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double EvaluateHeight(double station) {
      double result = Djinee.GradienteAlignment_EvaluateHeight_Float64(instance
        , station);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Derives the alignment at specified position respectively station 
    /// </summary>
    /// <param name="station">[passing] (In-Param) The station where the alignment hight should be derived</param>
    /// <param name="r">[mandatory] (In-Param) The derivation you want</param>
    /// <returns>[mandatory] The derivated alignment height </returns>
    public double DeriveHeight(double station, byte r) {
      double result = Djinee.GradienteAlignment_DeriveHeight_Float64_UInt8(instance
        , station, r);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Returns the longitudinal curvature at the specified station without Version. 
    /// </summary>
    /// <param name="station">[passing] (In-Param) Station to return the curvature for</param>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public double GetCurvature1D(double station) {
      double result = Djinee.GradienteAlignment_GetCurvature1D_Float64(instance
        , station);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Returns a Gradient Polyline created from the current alignment 
    /// </summary>
    /// <param name="startStation">[mandatory] (In-Param) The station the gradientline starts</param>
    /// <param name="endStation">[mandatory] (In-Param) The station the gradientline ends</param>
    /// <param name="newStartStation">[mandatory] (In-Param) The station-shifting value. All station values of the gradientpolyline are shifted by this value.     Normally this value is choosen such that startStation + newStartStation == 0.0 holds.</param>
    /// <returns>[optional] Pointer to gradient polyline instance. Caller must release returned pointer! </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public GradientePolyline TryCreateGradientePolyline(double startStation, double endStation
        , double newStartStation) {
      // Stations of the result are shifted by newStartStation. Usually it is chosen so that
      // startStation + newStartStation == 0, for example a start of 1200 with a shift of -1200
      // gives a polyline beginning at 0.
      IntPtr result = Djinee.GradienteAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance
        , startStation, endStation, newStartStation);
      bool found = false; GradientePolyline __result = (IntPtr.Zero == result) ? null : GradientePolyline.Factory.Get(out found, result);
      // The call's reference is released only when an existing wrapper was reused, matching the other
      // factory lookups.
      if (found) { Djinee.GradientePolyline_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Indicates whether the AlignmentSegment is valid
    /// </summary>
    /// <returns>[mandatory] TRUE when the AlignmentSegment is maintaining a valid state, FALSE otherwise </returns>
    /// <remarks>Thread-safety: inherited 
    ///          Time-complexity: constant
    /// </remarks>
    public bool IsValid() {
      bool result = Djinee.GradienteAlignment_IsValid(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the distance that marks the start of the alignment object in the whole alignment 
    /// </summary>
    /// <returns>[mandatory] After the call \f$ StartStation \f$ holds the position where the hard alignment object starts with respect to the whole alignment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public double GetStartStation() {
      double result = Djinee.GradienteAlignment_GetStartStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the stations that marks the end of the alignment object in the whole alignment 
    /// </summary>
    /// <returns>[mandatory] After the call \f$ EndStation \f$ holds the position where the hard alignment object end with respect to the whole alignment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public double GetEndStation() {
      double result = Djinee.GradienteAlignment_GetEndStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Generates a discretization of the (this) instance 
    /// </summary>
    /// <param name="startStation">[mandatory] (In-Param) The distance from the start [minStepSize, totalStepCount*minStepSize]</param>
    /// <param name="endStation">[mandatory] (In-Param) The distance till the end [startDist+minStepSize, totalStepCount*minStepSize]</param>
    /// <param name="siteDeviation">[passing] (In-Param) The maximum allowed site deviation</param>
    /// <param name="verticalDeviation">[passing] (In-Param) The maximum allowed vertical deviation</param>
    /// <param name="minStepSize">[passing] (In-Param) The minimum step size of the station discretization</param>
    /// <returns>[optional] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public Discretization TryCreateDiscretization(double startStation, double endStation
        , double siteDeviation, double verticalDeviation, double minStepSize) {
      // The method returns null when no discretization is produced, so the result must be checked.
      IntPtr result = Djinee.GradienteAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance
        , startStation, endStation, siteDeviation, verticalDeviation, minStepSize
        );
      bool found = false; Discretization __result = (IntPtr.Zero == result) ? null : Discretization.Factory.Get(out found, result);
      if (found) { Djinee.Discretization_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Adds station main stations at the position of the main stattions in the AlignmentBase to   the discretization. 
    /// </summary>
    /// <param name="discretization">[optional, returning, in-out] (InOut-Param) </param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public void AddMainStations(Discretization discretization) {
      IntPtr discretization__cspp = (discretization != null) ? discretization.instance : IntPtr.Zero;
      // The discretization is changed in place. Null is passed through as a null pointer.
      Djinee.GradienteAlignment_AddMainStations_Discretization(instance, discretization__cspp
        );
      GC.KeepAlive(this);
      if (discretization != null) { GC.KeepAlive(discretization); }
    }
    
    /// <summary>
    /// Creates a new station collection instance that contains the main stations (stations where the   alignment is known to have a characteristical change in geometry, e.g. at transitions   between different psegments representing lines, arcs, respectively clothoids) of the   Alignment. 
    /// </summary>
    /// <returns>[optional] Can be nullptr In case of empty alignemnt no station collection is created returns a pointer to a StationCollection instance on success. </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public Discretization GetMainStations() {
      // An empty alignment yields null instead of an empty collection.
      IntPtr result = Djinee.GradienteAlignment_GetMainStations(instance);
      bool found = false; Discretization __result = (IntPtr.Zero == result) ? null : Discretization.Factory.Get(out found, result);
      if (found) { Djinee.Discretization_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Refines the given discretization to the given deviations 
    /// </summary>
    /// <param name="discretization">[mandatory, passing] (InOut-Param) </param>
    /// <param name="siteDeviation">[mandatory] (In-Param) Max. Difference between a linear connected polygon and the evaluated alignment in site view Unit [m]</param>
    /// <param name="verticalDeviation">[mandatory] (In-Param) Max. Difference between a linear connected polygon and the evaluated alignment in elevation view Unit [m]</param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public void RefineDiscretization(Discretization discretization, double siteDeviation
        , double verticalDeviation) {
      IntPtr discretization__cspp = (discretization != null) ? discretization.instance : IntPtr.Zero;
      // The refinement is done in place on the native object behind the wrapper.
      Djinee.GradienteAlignment_RefineDiscretization_Discretization_Float64_Float64(instance
        , discretization__cspp, siteDeviation, verticalDeviation);
      GC.KeepAlive(this);
      if (discretization != null) { GC.KeepAlive(discretization); }
    }
    
    /// <summary>
    /// Answers the question if this instance is a IAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a IAlignment </returns>
    public bool IsType_IAlignment() {
      bool result = Djinee.GradienteAlignment_IsType_IAlignment(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to IAlignment
    /// </summary>
    /// <returns> Returns a new instance of IAlignment </returns>
    public IAlignment AsType_IAlignment() {
      IntPtr result = Djinee.GradienteAlignment_AsType_IAlignment(instance);
      bool found = false; IAlignment __result = (IntPtr.Zero == result) ? null : IAlignment.Factory.Get(out found, result);
      if (found) { Djinee.IAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a IVerticalAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a IVerticalAlignment </returns>
    public bool IsType_IVerticalAlignment() {
      bool result = Djinee.GradienteAlignment_IsType_IVerticalAlignment(instance
        );
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to IVerticalAlignment
    /// </summary>
    /// <returns> Returns a new instance of IVerticalAlignment </returns>
    public IVerticalAlignment AsType_IVerticalAlignment() {
      IntPtr result = Djinee.GradienteAlignment_AsType_IVerticalAlignment(instance
        );
      // This returns null when the downcast does not apply.
      bool found = false; IVerticalAlignment __result = (IntPtr.Zero == result) ? null : IVerticalAlignment.Factory.Get(out found, result);
      if (found) { Djinee.IVerticalAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// static Factory instance to construct a pointer to an instance of type GradienteAlignment
    /// </summary>
    public static GradienteAlignmentFactory Factory {
      // The factory is created lazily with a double-checked write lock, so at most one factory
      // instance exists.
      get {
        var result = factoryInstance;
        if (result == null) {
          locker.EnterWriteLock();
          if (factoryInstance == null) {
            factoryInstance = new GradienteAlignmentFactory();
          }
          result = factoryInstance;
          locker.ExitWriteLock();
        }
        return result;
      }
    }
    
    /// <summary>
    /// The field holds the native pointer owned by this wrapper. Zero marks it as released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    
    internal GradienteAlignment(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// The finalizer releases the native object once and then clears the pointer, so a second
    /// release cannot happen.
    /// </summary>
    ~GradienteAlignment() {
      if (IntPtr.Zero != instance) {
        Djinee.GradienteAlignment_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    
    private static GradienteAlignmentFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  
  public partial class GradienteAlignment {
    /// <summary>
    /// Factory class of GradienteAlignment 
    /// </summary>
    public class GradienteAlignmentFactory
        : DjineeFactory<GradienteAlignment> {


      /// <summary>
      /// Create sa managed instance of GradienteAlignment from a unmanaged instance
      /// </summary>
      /// <param name="native">[mandatory] Unmanaged instance </param>
      /// <returns>[mandatory] managed instance </returns>
      internal override GradienteAlignment CreateManaged(IntPtr native) {
        // Only non-null pointers may reach this method, and the base factory calls it when no
        // wrapper exists yet.
        ILog.Assert(IntPtr.Zero != native);
        return new GradienteAlignment(native);
      }
      

      /// <summary>
      /// Creates a gradient alignment instance from the given gradient polyline
      /// </summary>
      /// <param name="gradientePolyline">[mandatory, passing] (In-Param) </param>
      /// <returns>[optional] </returns>
      public GradienteAlignment Get(GradientePolyline gradientePolyline) {
        // A null polyline is passed as a null pointer. The native factory may then return null,
        // which becomes a null result.
        IntPtr gradientePolyline__cspp = (gradientePolyline != null) ? gradientePolyline.instance : IntPtr.Zero;
        IntPtr result = Djinee.GradienteAlignment_Factory_Get_GradientePolyline(gradientePolyline__cspp
          );
        bool found = false; GradienteAlignment __result = (IntPtr.Zero == result) ? null : GradienteAlignment.Factory.Get(out found, result);
        if (found) { Djinee.GradienteAlignment_Release(result); }
        // The polyline must stay alive until the native constructor has returned.
        if (gradientePolyline != null) { GC.KeepAlive(gradientePolyline); }
        return __result;
      }
    }
  }
}
