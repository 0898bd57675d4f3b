namespace BradaTo.SDK {
  using System;
  using System.Runtime.InteropServices;
  using System.Linq;
  
  public partial class Route3DAlignment {
    /// <summary>
    /// Returns the horizontal alignment of the 3DAlignment 
    /// </summary>
    /// <returns>[optional] Can be nullptr </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public IHorizontalAlignment TryGetHorizontalAlignment() {
      // The native call can return a null pointer when no horizontal part is set, and this method
      // then returns null instead of a wrapper.
      IntPtr result = Djinee.Route3DAlignment_TryGetHorizontalAlignment(instance
        );
      // Factory.Get reports through found whether it handed back a managed wrapper that already
      // exists for this pointer or built a new one.
      bool found = false; IHorizontalAlignment __result = (IntPtr.Zero == result) ? null : IHorizontalAlignment.Factory.Get(out found, result);
      // The reference that came back from the native call is released only when an existing wrapper
      // is reused. When a new wrapper is built, the reference is left as is.
      if (found) { Djinee.IHorizontalAlignment_Release(result); }
      // This keeps the wrapper reachable until the native call has returned. Otherwise the
      // finalizer could release the native object while the call is still using it.
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// sets the horizontal alignment of the 3DAlignment 
    /// </summary>
    /// <param name="newOptHorizontal">[optional] (In-Param) Can be nullptr Contains the pointer to the new horizontal alignemnt</param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public void SetHorizontalAlignment(IHorizontalAlignment newOptHorizontal) {
      // Passing null clears the horizontal part, because it maps to a null native pointer.
      IntPtr newOptHorizontal__cspp = (newOptHorizontal != null) ? newOptHorizontal.instance : IntPtr.Zero;
      Djinee.Route3DAlignment_SetHorizontalAlignment_IHorizontalAlignment(instance
        , newOptHorizontal__cspp);
      // The alignment and the passed part both stay reachable until after the native call, so
      // neither finalizer can run while native code still holds their pointers.
      GC.KeepAlive(this);
      if (newOptHorizontal != null) { GC.KeepAlive(newOptHorizontal); }
    }
    
    /// <summary>
    /// Returns the vertical alignment of the 3DAlignment 
    /// </summary>
    /// <returns>[optional] Can be nullptr </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public IVerticalAlignment TryGetVerticalAlignment() {
      // Here too a null native pointer becomes a null result when no vertical part is set.
      IntPtr result = Djinee.Route3DAlignment_TryGetVerticalAlignment(instance
        );
      bool found = false; IVerticalAlignment __result = (IntPtr.Zero == result) ? null : IVerticalAlignment.Factory.Get(out found, result);
      // The native reference is released only when an existing managed wrapper was reused, in the same
      // way as for the horizontal part.
      if (found) { Djinee.IVerticalAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// sets the vertical alignment of the 3DAlignment 
    /// </summary>
    /// <param name="newOptVertical">[optional] (In-Param) Can be nullptr Contains the pointer to the new vertical alignemnt</param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public void SetVerticalAlignment(IVerticalAlignment newOptVertical) {
      // Passing null clears the vertical part, because it maps to a null native pointer.
      IntPtr newOptVertical__cspp = (newOptVertical != null) ? newOptVertical.instance : IntPtr.Zero;
      Djinee.Route3DAlignment_SetVerticalAlignment_IVerticalAlignment(instance
        , newOptVertical__cspp);
      GC.KeepAlive(this);
      // The passed part must stay reachable until the native call has returned.
      if (newOptVertical != null) { GC.KeepAlive(newOptVertical); }
    }
    
    /// <summary>
    /// Gets the internal object ID of the Alignment 
    /// </summary>
    /// <returns>[mandatory, master] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public ObjectID GetObjectID() {
      IntPtr result = Djinee.Route3DAlignment_GetObjectID(instance);
      // This wraps the returned pointer directly, with no factory lookup and no release, so each
      // call produces a separate managed object.
      ObjectID __result = (IntPtr.Zero != result) ? new ObjectID(result) : null;
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Gets the AGT internal unique ID of the Alignment consisting of 16 byte hex ID
    /// </summary>
    /// <returns>[mandatory, unique, non-empty] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public Guid GetGuid() {
      IntPtr result = Djinee.Route3DAlignment_GetGuid(instance);
      Guid __result = (IntPtr.Zero != result) ? new Guid(result) : null;
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Create a bounding box covering the entire alignment 
    /// </summary>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public BBox3D CreateBBox3D() {
      // The box is wrapped directly around the returned pointer, so each call yields a new box
      // object.
      IntPtr result = Djinee.Route3DAlignment_CreateBBox3D(instance);
      BBox3D __result = (IntPtr.Zero != result) ? new BBox3D(result) : null;
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Evaluates the alignment in 3D space 
    /// </summary>
    /// <param name="aimPosition">[mandatory, returning] (Out-Param) Position along the 3D alignment</param>
    /// <param name="station">[mandatory] (In-Param) The station along the alignment</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public void Evaluate3D(out PointD3 aimPosition, double station) {
      // The result object is created on the managed side first, and the native call then fills in
      // its coordinates through its pointer.
      aimPosition = PointD3.Factory.Get();
      IntPtr aimPosition__cspfw = aimPosition.instance;
      // The pointer is passed by reference. After the call, only aimPosition is read and this
      // local is discarded.
      Djinee.Route3DAlignment_Evaluate3D_PointD3_Float64(instance, ref aimPosition__cspfw
        , station);
      GC.KeepAlive(this);
      // aimPosition must stay alive until the native call has finished writing into it.
      GC.KeepAlive(aimPosition);
    }
    
    /// <summary>
    /// Evaluates the alignment cross section in 3D space 
    /// </summary>
    /// <param name="aim">[returning] (Out-Param) Position along the 3D alignment</param>
    /// <param name="station">[mandatory] (In-Param) The station along the alignment</param>
    /// <param name="tValue">[mandatory] (In-Param) The offset along the cross section</param>
    /// <param name="zValue">[mandatory] (In-Param) The height of the cross section</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    ///          .
    ///          This function evaluates the alignment cross section in 3D space. A call
    /// to `EvaluateCross3D(s,t,z)` is an equivalent to a call to
    /// `CreateMatrix3D(s).EvaluateTrafo(t,z)`, however the call to
    /// `CreateMatrix3D(s)` is surprisingly expensive.
    ///          .
    ///          [SamplCode1]
    ///          .
    /// </remarks>
    public void EvaluateCross3D(out PointD3 aim, double station, double tValue
        , double zValue) {
      // The target point is allocated before the call, and the native side writes the
      // cross-section position into it.
      aim = PointD3.Factory.Get();
      IntPtr aim__cspfw = aim.instance;
      // This computes the same result as CreateMatrix3D(s).EvaluateTrafo(t,z) but avoids building
      // the matrix. For example, s=100, t=2.5 and z=0.3 gives the point 2.5 across and 0.3 up from
      // station 100.
      Djinee.Route3DAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64(instance
        , ref aim__cspfw, station, tValue, zValue);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }
    
    /// <summary>
    /// Evaluates the r-th derivative of the alignment in 3D space 
    /// </summary>
    /// <param name="aim">[mandatory, returning] (Out-Param) The r-th derivative along the alignment</param>
    /// <param name="station">[mandatory] (In-Param) The station along the alignment</param>
    /// <param name="r">[mandatory] (In-Param) The derivative to calculate (0 for position, 1 for velocity, 2 for acceleration)</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public void Derive3D(out VectorD3 aim, double station, byte r) {
      // The result vector is created first and then filled by the native call. r selects the
      // derivative: 0 gives position, 1 velocity and 2 acceleration.
      aim = VectorD3.Factory.Get();
      IntPtr aim__cspfw = aim.instance;
      Djinee.Route3DAlignment_Derive3D_VectorD3_Float64_UInt8(instance, ref aim__cspfw
        , station, r);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }
    
    /// <summary>
    /// Gets the longitudinal gradient at the given position 
    /// </summary>
    /// <param name="station">[mandatory] (In-Param) The station along the alignment</param>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public double GetLongitudinalIncline(double station) {
      double result = Djinee.Route3DAlignment_GetLongitudinalIncline_Float64(instance
        , station);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the spatial length of the specified hard alignment object  
    /// </summary>
    /// <returns>[mandatory] The total length of the alignment object with respect to its spatial direction alignment. SeeAlso(GetStartStation();GetEndStation()) </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public double GetLength3D() {
      double result = Djinee.Route3DAlignment_GetLength3D(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Create a bounding box covering the entire alignment 
    /// </summary>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public BBox2D CreateBBox2D() {
      IntPtr result = Djinee.Route3DAlignment_CreateBBox2D(instance);
      BBox2D __result = (IntPtr.Zero != result) ? new BBox2D(result) : null;
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Evaluates the alignment in 2D space 
    /// </summary>
    /// <param name="aim">[mandatory, returning] (Out-Param) Position along the 2D alignment</param>
    /// <param name="s">[mandatory] (In-Param) The station along the alignment</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public void Evaluate2D(out PointD2 aim, double s) {
      // The 2D point is allocated first and then filled by the native call for station s.
      aim = PointD2.Factory.Get();
      IntPtr aim__cspfw = aim.instance;
      Djinee.Route3DAlignment_Evaluate2D_PointD2_Float64(instance, ref aim__cspfw
        , s);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }
    
    /// <summary>
    /// Evaluates the alignment cross section in 2D space 
    /// </summary>
    /// <param name="aim">[mandatory, returning] (Out-Param) Position along the 2D alignment</param>
    /// <param name="station">[mandatory] (In-Param) The station along the alignment</param>
    /// <param name="tValue">[mandatory] (In-Param) The offset along the cross section</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    ///          .
    ///          This function evaluates the alignment cross section in 2D space. A call
    /// to `EvaluateCross2D(s,t)` is  equivalent to a call to
    /// `CreateMatrix2D(s).EvaluateTrafo(t)`, however the call to
    /// `CreateMatrix2D(s)` is surprisingly expensive.
    ///          .
    ///          [SamplCode]
    ///          .
    /// </remarks>
    public void EvaluateCross2D(out PointD2 aim, double station, double tValue
        ) {
      // This avoids the costly CreateMatrix2D(s).EvaluateTrafo(t). For example, s=50 and t=-1.5
      // gives the point 1.5 on the negative offset side at station 50.
      aim = PointD2.Factory.Get();
      IntPtr aim__cspfw = aim.instance;
      Djinee.Route3DAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance
        , ref aim__cspfw, station, tValue);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }
    
    /// <summary>
    /// Evaluates the r-th derivative of the alignment in 2D space 
    /// </summary>
    /// <param name="aim">[returning] (Out-Param) The r-th derivative along the alignment</param>
    /// <param name="s">[mandatory] (In-Param) The station along the alignment</param>
    /// <param name="r">[mandatory] (In-Param) The derivative to calculate (0 for position, 1 for velocity, 2 for acceleration)</param>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public void Derive2D(out VectorD2 aim, double s, byte r) {
      // The vector is allocated first, and the native call writes the r-th derivative into it.
      aim = VectorD2.Factory.Get();
      IntPtr aim__cspfw = aim.instance;
      Djinee.Route3DAlignment_Derive2D_VectorD2_Float64_UInt8(instance, ref aim__cspfw
        , s, r);
      GC.KeepAlive(this);
      GC.KeepAlive(aim);
    }
    
    /// <summary>
    /// Projects a point onto the cross section of the alignment 
    /// </summary>
    /// <param name="point">[mandatory] (In-Param) </param>
    /// <param name="aimTValue">[mandatory] (InOut-Param) </param>
    /// <param name="aimStation">[mandatory] (InOut-Param) </param>
    /// <param name="orthogonal">[mandatory] (In-Param) If test:true then the orthogonal project in used if test:false closest projection is used</param>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation
        , PointD2 point, bool orthogonal) {
      // Both values are in/out. The caller's values go in as the native call's starting inputs,
      // and the written-back results replace them.
      double aimTValue__cspfw = aimTValue;
      double aimStation__cspfw = aimStation;
      IntPtr point__cspfw = point.instance;
      // The returned bool reports whether the projection succeeded. orthogonal chooses an
      // orthogonal projection when true and the closest projection when false.
      bool result = Djinee.Route3DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance
        , ref aimTValue__cspfw, ref aimStation__cspfw, point__cspfw, orthogonal
        );
      GC.KeepAlive(this);
      // The results are copied back only after the call has returned. If the native call throws,
      // the caller's variables stay unchanged.
      aimTValue = aimTValue__cspfw;
      aimStation = aimStation__cspfw;
      // point must stay alive while native code reads through its pointer.
      GC.KeepAlive(point);
      return result;
    }
    
    /// <summary>
    /// Returns the curvature at the specified station 
    /// </summary>
    /// <param name="station">[mandatory] (In-Param) Station to return the curvature for</param>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double GetCurvature2D(double station) {
      double result = Djinee.Route3DAlignment_GetCurvature2D_Float64(instance, station
        );
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Approximate a 2D geometry by a 2D PolyLine. These polyline is usable with any convenient
    /// evaluate function of AlignmentBase which position operates in 2D Space. It can be defined
    /// by a startstation and a desired endstation. Also you can  
    /// </summary>
    /// <param name="aimWasApproximated">[mandatory, returning] (Out-Param) </param>
    /// <param name="startStation">[mandatory] (In-Param) The start station of the interested range </param>
    /// <param name="endStation">[mandatory] (In-Param) The station of the interested range </param>
    /// <param name="newStartStation">[mandatory] (In-Param) If this value is set the station of the newly created PolyLine is relative to the give value </param>
    /// <param name="approximator">[optional, passing] (In-Param) If the approximated geometry is not available, It is calculated by the desired    approximator. Therefore the AlignmentSolution is required. If you have already    created a solution instance put it here. </param>
    /// <returns>[optional, returning] The created curve, or null on failure </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, double startStation
        , double endStation, double newStartStation, AlignmentApproximator approximator
        ) {
      // This is an in/out flag. Its incoming value is passed to the native call, and afterwards it
      // holds whether the curve had to be approximated.
      bool aimWasApproximated__cspfw = aimWasApproximated;
      // A null approximator maps to a null pointer. The comment above states it is only needed
      // when no approximated geometry is available yet.
      IntPtr approximator__cspp = (approximator != null) ? approximator.instance : IntPtr.Zero;
      IntPtr result = Djinee.Route3DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance
        , ref aimWasApproximated__cspfw, startStation, endStation, newStartStation
        , approximator__cspp);
      // The method returns null when the native side could not create the curve.
      bool found = false; Curve2D __result = (IntPtr.Zero == result) ? null : Curve2D.Factory.Get(out found, result);
      if (found) { Djinee.Curve2D_Release(result); }
      GC.KeepAlive(this);
      // The flag is written back after the call and before the approximator is kept alive. Only
      // this flag is written back.
      aimWasApproximated = aimWasApproximated__cspfw;
      if (approximator != null) { GC.KeepAlive(approximator); }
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
      bool result = Djinee.Route3DAlignment_IsValid(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the station that marks the start of the alignment object in the whole alignment 
    /// </summary>
    /// <returns>[mandatory] After the call \f$ StartStation \f$ holds the position where the hard alignment object starts with respect to the whole alignment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public double GetStartStation() {
      double result = Djinee.Route3DAlignment_GetStartStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the station that marks the end of the alignment object in the whole alignment 
    /// </summary>
    /// <returns>[mandatory] After the call \f$ EndStation \f$ holds the position where the hard object ends with respect to the whole alignment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public double GetEndStation() {
      double result = Djinee.Route3DAlignment_GetEndStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Generates a discretization of the (this) instance 
    /// </summary>
    /// <param name="startStation">[mandatory] (In-Param) The distance from the start [minStepSize, totalStepCount*minStepSize]</param>
    /// <param name="endStation">[mandatory] (In-Param) The distance till the end [startDist+minStepSize, totalStepCount*minStepSize]</param>
    /// <param name="siteDeviation">[mandatory] (In-Param) The maximum allowed site deviation</param>
    /// <param name="verticalDeviation">[mandatory] (In-Param) The maximum allowed vertical deviation</param>
    /// <param name="minStepSize">[mandatory] (In-Param) The minimum step size of the station discretization</param>
    /// <returns>[optional] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public Discretization TryCreateDiscretization(double startStation, double endStation
        , double siteDeviation, double verticalDeviation, double minStepSize) {
      // The method returns null when the native side creates no discretization, so callers must
      // check for null.
      IntPtr result = Djinee.Route3DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance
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
      // A null discretization maps to a null native pointer.
      IntPtr discretization__cspp = (discretization != null) ? discretization.instance : IntPtr.Zero;
      Djinee.Route3DAlignment_AddMainStations_Discretization(instance, discretization__cspp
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
      // For an empty alignment, no collection is created and this returns null.
      IntPtr result = Djinee.Route3DAlignment_GetMainStations(instance);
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
      // The discretization is changed in place through its native pointer. The wrapper keeps the
      // same identity.
      IntPtr discretization__cspp = (discretization != null) ? discretization.instance : IntPtr.Zero;
      Djinee.Route3DAlignment_RefineDiscretization_Discretization_Float64_Float64(instance
        , discretization__cspp, siteDeviation, verticalDeviation);
      GC.KeepAlive(this);
      if (discretization != null) { GC.KeepAlive(discretization); }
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
      double result = Djinee.Route3DAlignment_EvaluateHeight_Float64(instance, station
        );
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Derives the alignment at specified position respectively station 
    /// </summary>
    /// <param name="station">[mandatory] (In-Param) The station where the alignment hight should be derived</param>
    /// <param name="r">[mandatory] (In-Param) The derivation you want</param>
    /// <returns>[mandatory] The derivated alignment height </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double DeriveHeight(double station, byte r) {
      double result = Djinee.Route3DAlignment_DeriveHeight_Float64_UInt8(instance
        , station, r);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Returns the longitudinal curvature at the specified station 
    /// </summary>
    /// <param name="station">[mandatory] (In-Param) Station to return the curvature for</param>
    /// <returns>[mandatory] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: logarithmic
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double GetCurvature1D(double station) {
      double result = Djinee.Route3DAlignment_GetCurvature1D_Float64(instance, station
        );
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Returns a Gradient Polyline created from the current alignment 
    /// </summary>
    /// <param name="startStation">[mandatory] (In-Param) The station to start the gradientline</param>
    /// <param name="endStation">[mandatory] (In-Param) The station to end the gradientline</param>
    /// <param name="newStartStation">[mandatory] (In-Param) The station new station at which the returned gradient polyline begins</param>
    /// <returns>[optional] Pointer to gradient polyline instance. Caller must release returned pointer! </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    /// </remarks>
    public GradientePolyline TryCreateGradientePolyline(double startStation, double endStation
        , double newStartStation) {
      // The returned polyline's stations are shifted according to newStartStation. The reference
      // from the call is released only when an existing wrapper was reused.
      IntPtr result = Djinee.Route3DAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance
        , startStation, endStation, newStartStation);
      bool found = false; GradientePolyline __result = (IntPtr.Zero == result) ? null : GradientePolyline.Factory.Get(out found, result);
      if (found) { Djinee.GradientePolyline_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a DomainObject_prototype_tmpl<ns_prs::COMPONENT_PROPERTIES>
    /// </summary>
    /// <returns> Returns true is this instance is a DomainObject_prototype_tmpl<ns_prs::COMPONENT_PROPERTIES> </returns>
    public bool IsType_CompProperties() {
      bool result = Djinee.Route3DAlignment_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to DomainObject_prototype_tmpl<ns_prs::COMPONENT_PROPERTIES>
    /// </summary>
    /// <returns> Returns a new instance of DomainObject_prototype_tmpl<ns_prs::COMPONENT_PROPERTIES> </returns>
    public CompProperties AsType_CompProperties() {
      // This is a checked downcast. A null pointer, and therefore a null result, means this
      // instance is not of that type.
      IntPtr result = Djinee.Route3DAlignment_AsType_CompProperties(instance);
      bool found = false; CompProperties __result = (IntPtr.Zero == result) ? null : CompProperties.Factory.Get(out found, result);
      if (found) { Djinee.CompProperties_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a DomainObject_prototype_tmpl<ISalignment_Base::PURE_VIRTUAL>
    /// </summary>
    /// <returns> Returns true is this instance is a DomainObject_prototype_tmpl<ISalignment_Base::PURE_VIRTUAL> </returns>
    public bool IsType_DomainObject() {
      bool result = Djinee.Route3DAlignment_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to DomainObject_prototype_tmpl<ISalignment_Base::PURE_VIRTUAL>
    /// </summary>
    /// <returns> Returns a new instance of DomainObject_prototype_tmpl<ISalignment_Base::PURE_VIRTUAL> </returns>
    public DomainObject AsType_DomainObject() {
      IntPtr result = Djinee.Route3DAlignment_AsType_DomainObject(instance);
      bool found = false; DomainObject __result = (IntPtr.Zero == result) ? null : DomainObject.Factory.Get(out found, result);
      if (found) { Djinee.DomainObject_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a IAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a IAlignment </returns>
    public bool IsType_IAlignment() {
      bool result = Djinee.Route3DAlignment_IsType_IAlignment(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to IAlignment
    /// </summary>
    /// <returns> Returns a new instance of IAlignment </returns>
    public IAlignment AsType_IAlignment() {
      IntPtr result = Djinee.Route3DAlignment_AsType_IAlignment(instance);
      // The downcast result is looked up through the target type's factory, so an existing wrapper
      // for the same native pointer can be returned.
      bool found = false; IAlignment __result = (IntPtr.Zero == result) ? null : IAlignment.Factory.Get(out found, result);
      if (found) { Djinee.IAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a IHorizontalAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a IHorizontalAlignment </returns>
    public bool IsType_IHorizontalAlignment() {
      bool result = Djinee.Route3DAlignment_IsType_IHorizontalAlignment(instance
        );
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to IHorizontalAlignment
    /// </summary>
    /// <returns> Returns a new instance of IHorizontalAlignment </returns>
    public IHorizontalAlignment AsType_IHorizontalAlignment() {
      IntPtr result = Djinee.Route3DAlignment_AsType_IHorizontalAlignment(instance
        );
      // If this object does not implement the target interface, the downcast yields null.
      bool found = false; IHorizontalAlignment __result = (IntPtr.Zero == result) ? null : IHorizontalAlignment.Factory.Get(out found, result);
      if (found) { Djinee.IHorizontalAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a IVerticalAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a IVerticalAlignment </returns>
    public bool IsType_IVerticalAlignment() {
      bool result = Djinee.Route3DAlignment_IsType_IVerticalAlignment(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to IVerticalAlignment
    /// </summary>
    /// <returns> Returns a new instance of IVerticalAlignment </returns>
    public IVerticalAlignment AsType_IVerticalAlignment() {
      IntPtr result = Djinee.Route3DAlignment_AsType_IVerticalAlignment(instance
        );
      bool found = false; IVerticalAlignment __result = (IntPtr.Zero == result) ? null : IVerticalAlignment.Factory.Get(out found, result);
      if (found) { Djinee.IVerticalAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Answers the question if this instance is a ISpatialAlignment
    /// </summary>
    /// <returns> Returns true is this instance is a ISpatialAlignment </returns>
    public bool IsType_ISpatialAlignment() {
      bool result = Djinee.Route3DAlignment_IsType_ISpatialAlignment(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Performs a safe downcast this instance to ISpatialAlignment
    /// </summary>
    /// <returns> Returns a new instance of ISpatialAlignment </returns>
    public ISpatialAlignment AsType_ISpatialAlignment() {
      IntPtr result = Djinee.Route3DAlignment_AsType_ISpatialAlignment(instance
        );
      // This returns null when the instance is not a spatial alignment.
      bool found = false; ISpatialAlignment __result = (IntPtr.Zero == result) ? null : ISpatialAlignment.Factory.Get(out found, result);
      if (found) { Djinee.ISpatialAlignment_Release(result); }
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// static Factory instance to construct a pointer to an instance of type Route3DAlignment
    /// </summary>
    public static Route3DAlignmentFactory Factory {
      // This is double-checked lazy creation. The read outside the lock is the fast path, and the
      // check repeated under the write lock makes sure only one factory is ever created.
      get {
        var result = factoryInstance;
        if (result == null) {
          // The lock is not released in a finally block, so an exception from the factory
          // constructor would leave it held.
          locker.EnterWriteLock();
          if (factoryInstance == null) {
            factoryInstance = new Route3DAlignmentFactory();
          }
          result = factoryInstance;
          locker.ExitWriteLock();
        }
        return result;
      }
    }
    
    /// <summary>
    /// The field holds the native pointer owned by this wrapper. Zero means it has already been
    /// released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    
    /// <summary>
    /// The constructor is only reached through the factory with a non-null pointer, and the assert
    /// enforces that precondition.
    /// </summary>
    internal Route3DAlignment(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// The finalizer releases the native object exactly once. Zeroing the pointer prevents a second
    /// release.
    /// </summary>
    ~Route3DAlignment() {
      if (IntPtr.Zero != instance) {
        Djinee.Route3DAlignment_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    
    private static Route3DAlignmentFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  
  public partial class Route3DAlignment {
    /// <summary>
    /// Factory class of Route3DAlignment 
    /// </summary>
    public class Route3DAlignmentFactory
        : DjineeFactory<Route3DAlignment> {


      /// <summary>
      /// Create sa managed instance of Route3DAlignment from a unmanaged instance
      /// </summary>
      /// <param name="native">[mandatory] Unmanaged instance </param>
      /// <returns>[mandatory] managed instance </returns>
      internal override Route3DAlignment CreateManaged(IntPtr native) {
        // CreateManaged is called by the base factory when no wrapper exists yet for a pointer. A
        // null pointer must never reach it.
        ILog.Assert(IntPtr.Zero != native);
        return new Route3DAlignment(native);
      }
      

      /// <summary>
      /// Creates a 3D alignment instance 
      /// </summary>
      /// <returns>[optional] when the construction was successful </returns>
      /// <remarks>Thread-safety: fully re-entrant 
      ///          Exception-safety: strong guarantee
      /// </remarks>
      public Route3DAlignment Get() {
        // This creates an empty 3D alignment on the native side and returns null if creation
        // fails.
        IntPtr result = Djinee.Route3DAlignment_Factory_Get();
        // The new native object is routed through the static Factory, so it gets the shared lookup
        // and reference handling.
        bool found = false; Route3DAlignment __result = (IntPtr.Zero == result) ? null : Route3DAlignment.Factory.Get(out found, result);
        if (found) { Djinee.Route3DAlignment_Release(result); }
        return __result;
      }
      
      /// <summary>
      /// Creates a 3D alignment instance 
      /// </summary>
      /// <param name="horizontal">[mandatory, passing] (In-Param) Horizontal part of the route to calculate</param>
      /// <param name="vertical">[mandatory, passing] (In-Param) vertical part of the rout to calculate</param>
      /// <returns>[optional] when the construction was successful </returns>
      /// <remarks>Thread-safety: fully re-entrant 
      ///          Exception-safety: strong guarantee
      /// </remarks>
      public Route3DAlignment Get(IHorizontalAlignment horizontal, IVerticalAlignment vertical
        ) {
        // Either part may be null and is then passed as a null pointer. The comment above marks
        // both as mandatory, so the native call may then fail and return null.
        IntPtr horizontal__cspp = (horizontal != null) ? horizontal.instance : IntPtr.Zero;
        IntPtr vertical__cspp = (vertical != null) ? vertical.instance : IntPtr.Zero;
        IntPtr result = Djinee.Route3DAlignment_Factory_Get_IHorizontalAlignment_IVerticalAlignment(horizontal__cspp
          , vertical__cspp);
        bool found = false; Route3DAlignment __result = (IntPtr.Zero == result) ? null : Route3DAlignment.Factory.Get(out found, result);
        if (found) { Djinee.Route3DAlignment_Release(result); }
        // Both parts must stay reachable until the native constructor has taken what it needs from
        // their pointers.
        if (horizontal != null) { GC.KeepAlive(horizontal); }
        if (vertical != null) { GC.KeepAlive(vertical); }
        return __result;
      }
    }
  }
}
