/*
 * Wraps one native alignment object in a managed class and forwards each method except the Factory
 * property to a matching static native entry point on Djinee, passing the stored pointer as the
 * first argument. Results come back in three shapes: plain doubles or booleans returned directly;
 * output points or vectors that are first taken from their type's factory and whose native pointer
 * is handed to the call by reference; and newly produced native objects, returned as pointers that
 * are wrapped, or turned into null when the pointer is zero. After each native call GC.KeepAlive
 * holds the wrapper reachable, so its finalizer cannot release the native object while the call
 * still uses it. A lazily created factory, shared by every instance and built under a lock, turns
 * native pointers of this type into wrappers. The IsType_ and AsType_ pairs let callers test the
 * native object against related alignment and object types and obtain it wrapped as that type.
 */
using System;
using System.Threading;
using ReadOnly = System.Boolean; // alias to put read-only modifier inside [DllImport()]
using BagelDll = BradaTo.SDK.Djinee;
namespace BradaTo.SDK {
/// <summary>
/// Holds a single native pointer and has no Dispose, so the native object is released only when the
/// garbage collector runs the finalizer.
/// </summary>
public class ISpatialAlignment {
	/// <summary>
	/// Factory class for ISpatialAlignment that caches instances and re-uses
	/// them whenever possible.
	/// </summary>
	public class ISpatialAlignmentFactory: DjineeFactory<ISpatialAlignment> {
        /// <summary>Creates managed wrapper for native "ISpatialAlignment".</summary>
		internal override ISpatialAlignment CreateManaged(IntPtr native) {
			// Wrappers must never hold a zero pointer; every caller in this class that passes a
			// native result here first checks it against IntPtr.Zero.
			ILog.Assert(IntPtr.Zero != native);
			// Builds a fresh wrapper with no caching of its own; any reuse is left to the
			// DjineeFactory base class.
			return new ISpatialAlignment(native);
		}
	}

	/// <summary>
	/// Singleton instance of the Factory for ISpatialAlignment.
	/// </summary>
	public static ISpatialAlignmentFactory Factory {
		get {
			// The field is read once into a local without the lock, so after the first creation
			// callers return at once without taking the lock.
			ISpatialAlignmentFactory f = factoryInstance;
			if(null == f) {
				// The write lock serializes the first creation when several threads see null at
				// the same time.
				locker.EnterWriteLock();
				// Checked again inside the lock because another thread may have created the
				// factory between the unlocked read and acquiring the lock; without this two
				// factories could exist and each would keep its own set of wrappers.
				if(null == factoryInstance) {
					factoryInstance = new ISpatialAlignmentFactory();
				}
				// Read under the lock so f holds whichever instance won, whether created here or
				// by another thread.
				f = factoryInstance;
				locker.ExitWriteLock();
			}
			return f;
		}
	}
	/// <summary>
	/// Stays null until the first read of Factory, which then assigns it exactly once.
	/// </summary>
	private static ISpatialAlignmentFactory factoryInstance = null;
	/// <summary>
	/// Used only by the Factory getter and only in write mode.
	/// </summary>
	private static System.Threading.ReaderWriterLockSlim locker =
		new System.Threading.ReaderWriterLockSlim();

	/// <summary>
	/// Non-zero from construction until the finalizer releases it; every native call below passes
	/// this value as its first argument.
	/// </summary>
	internal IntPtr instance = System.IntPtr.Zero; // pointer to c++ class instance

	/// <summary>Constructor: take a pointer to native object</summary>
	internal ISpatialAlignment(System.IntPtr native) {
		// Rejects a zero pointer, since the finalizer and every method assume the pointer refers
		// to a live native object.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>Destructor: release the native object</summary>
	~ISpatialAlignment() {
		// The zero check plus the reset below ensure the native release happens at most once for
		// this wrapper.
		if(IntPtr.Zero != instance) {
			BagelDll.ISpatialAlignment_Release(instance);
			// Zeroed so that a repeated finalizer run does not release the same native object
			// twice.
			instance = System.IntPtr.Zero;
		}
	}

	/// <summary>
	///  Creates a copy of the alignments BBox
	/// </summary>
	public BBox3D CreateBBox3D(){
		// Returns a new native bounding box each time; the wrapper is built directly rather than
		// through a factory, so no release flag has to be handled.
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_CreateBBox3D(instance);
		// A zero pointer from the native side becomes null, so callers must check the result
		// before using it.
		BBox3D result = (System.IntPtr.Zero == nativeResult) ? null: new BBox3D(nativeResult);
		// Keeps this wrapper reachable until the native call has returned; otherwise the finalizer
		// could release the instance pointer while the call still reads it.
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	///  Evaluates 3D position along the alignment.
	/// </summary>
	public void Evaluate3D(out PointD3 aimPosition,System.Double station){
		// The output point is obtained from the PointD3 factory before the call so that the native
		// side receives an existing object to write the position into.
		aimPosition = PointD3.Factory.Get();
		// Only the raw pointer crosses to native code, so the managed wrapper itself is not
		// visible to the garbage collector during the call.
		System.IntPtr nativeAimPositionPtr = aimPosition.instance;
		BagelDll.ISpatialAlignment_Evaluate3D_PointD3_Float64(instance,
				                                              ref nativeAimPositionPtr,
				                                              station);
		// Both wrappers are kept alive because only their raw pointers were passed; either
		// finalizer running early would free memory the native call is using.
		GC.KeepAlive(this);
		GC.KeepAlive(aimPosition);
	}
	/// <summary>
	///  Evaluates cross-sectional position from given station and cross-section parameters.
	/// </summary>
	public void EvaluateCross3D(out PointD3 aim,System.Double station,System.Double tValue,System.Double zValue){
		// Same output pattern as Evaluate3D; station, tValue and zValue are passed through
		// unchanged, and the native side fills the point taken here.
		aim = PointD3.Factory.Get();
		System.IntPtr nativeAimPtr = aim.instance;
		BagelDll.ISpatialAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64(instance,
				                                                                   ref nativeAimPtr,
				                                                                   station,
				                                                                   tValue,
				                                                                   zValue);
		GC.KeepAlive(this);
		GC.KeepAlive(aim);
	}
	/// <summary>
	///  Derives the 3D tangent vector from station.
	/// </summary>
	public void Derive3D(out VectorD3 aim,System.Double station,System.Byte r){
		// The output vector comes from the VectorD3 factory; the byte r is passed as an unsigned
		// 8-bit value and is not checked here.
		aim = VectorD3.Factory.Get();
		System.IntPtr nativeAimPtr = aim.instance;
		BagelDll.ISpatialAlignment_Derive3D_VectorD3_Float64_UInt8(instance,
				                                                  ref nativeAimPtr,
				                                                  station,
				                                                  r);
		GC.KeepAlive(this);
		GC.KeepAlive(aim);
	}
	/// <summary>
	///  Gets the longitudinal incline (height increment per distance).
	/// </summary>
	public System.Double GetLongitudinalIncline(System.Double station){
		// Scalar result returned straight from the native call; no output objects are involved, so
		// only this wrapper needs KeepAlive.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetLongitudinalIncline_Float64(instance,
				                                                                             station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Gets the 3D length of the alignment.
	/// </summary>
	public System.Double GetLength3D(){
		// Overload with no station range; the two-argument version below measures between the
		// given stations instead.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetLength3D(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Gets the distance between two stations.
	/// </summary>
	public System.Double GetLength3D(System.Double startStation,System.Double endStation){
		// The stations are passed in the given order without validation, so any ordering or range
		// rule is enforced only on the native side.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetLength3D_Float64_Float64(instance,
				                                                                           startStation,
				                                                                           endStation);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Creates and returns copy of the alignments 2D BBox
	/// </summary>
	public BBox2D CreateBBox2D(){
		// 2D counterpart of CreateBBox3D with the same null-on-zero rule and direct construction
		// of a new wrapper.
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_CreateBBox2D(instance);
		BBox2D result = (System.IntPtr.Zero == nativeResult) ? null: new BBox2D(nativeResult);
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	///  Evaluates 2D position along the alignment.
	/// </summary>
	public void Evaluate2D(out PointD2 aim,System.Double s){
		// The output PointD2 is taken from its factory first; s is passed as the single double
		// argument.
		aim = PointD2.Factory.Get();
		System.IntPtr nativeAimPtr = aim.instance;
		BagelDll.ISpatialAlignment_Evaluate2D_PointD2_Float64(instance,
				                                             ref nativeAimPtr,
				                                             s);
		GC.KeepAlive(this);
		GC.KeepAlive(aim);
	}
	/// <summary>
	///  Evaluates cross-sectional position from given station and cross-section parameters.
	/// </summary>
	public void EvaluateCross2D(out PointD2 aim,System.Double station,System.Double tValue){
		// 2D form of EvaluateCross3D with one cross-section parameter instead of two.
		aim = PointD2.Factory.Get();
		System.IntPtr nativeAimPtr = aim.instance;
		BagelDll.ISpatialAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance,
				                                                          ref nativeAimPtr,
				                                                          station,
				                                                          tValue);
		GC.KeepAlive(this);
		GC.KeepAlive(aim);
	}
	/// <summary>
	///  Derives the 2D tangent vector from station.
	/// </summary>
	public void Derive2D(out VectorD2 aim,System.Double s,System.Byte r){
		// Same pattern as Derive3D, using a VectorD2 output and the double s.
		aim = VectorD2.Factory.Get();
		System.IntPtr nativeAimPtr = aim.instance;
		BagelDll.ISpatialAlignment_Derive2D_VectorD2_Float64_UInt8(instance,
				                                                  ref nativeAimPtr,
				                                                  s,
				                                                  r);
		GC.KeepAlive(this);
		GC.KeepAlive(aim);
	}
	/// <summary>
	///  Tries to project the given point to the given cross-section.
	/// </summary>
	public System.Boolean TryProjectToCrossSection(ref System.Double aimTValue, ref System.Double aimStation,PointD2 point,System.Boolean orthogonal){
		// The ref arguments are copied into locals, passed to native code by reference, and copied
		// back after the call, so the caller sees whatever the native side left in them.
		System.Double nativeAimTValue = aimTValue;
		System.Double nativeAimStation = aimStation;
		// A null point throws NullReferenceException here before any native call, unlike the
		// approximator and discretization parameters elsewhere, which map null to a zero pointer.
		System.IntPtr nativePointPtr = point.instance;
		System.Boolean returnResult = BagelDll.ISpatialAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance,
				                                                                                                       ref nativeAimTValue,
				                                                                                                       ref nativeAimStation,
				                                                                                                       nativePointPtr,
				                                                                                                       orthogonal);
		GC.KeepAlive(this);
		// Copied back whatever the boolean result, so callers should check the return value before
		// trusting the updated t value and station.
		aimTValue = nativeAimTValue;
		aimStation = nativeAimStation;
		GC.KeepAlive(point);
		return returnResult;
	}
	/// <summary>
	///  Gets the 2D curvature (1 / radius) at the station.
	/// </summary>
	public System.Double GetCurvature2D(System.Double station){
		// Scalar pass-through to native code; the station is not range-checked on the managed
		// side.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetCurvature2D_Float64(instance,
				                                                                     station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Attempts to create duplicate of the alignment within the given station ranges
	/// </summary>
	/// <param name="aimWasApproximated">if true the resulting array does not contain a clothoid</param>
	public Curve2D TryCreateCurve2D(ref System.Boolean aimWasApproximated,System.Double startStation,System.Double endStation,System.Double newStartStation,AlignmentApproximator approximator){
		// Seeded from the caller's value and written back after the call, so the native side can
		// both read and set the flag.
		System.Boolean nativeAimWasApproximated = aimWasApproximated;
		// A null approximator is sent as a zero pointer instead of throwing, leaving the native
		// side to handle the missing approximator.
		System.IntPtr nativeApproximatorPtr = (null != approximator) ? approximator.instance: System.IntPtr.Zero;
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance,
				                                                                                                                   ref nativeAimWasApproximated,
				                                                                                                                   startStation,
				                                                                                                                   endStation,
				                                                                                                                   newStartStation,
				                                                                                                                   nativeApproximatorPtr);
		// Starts false so that a zero result, which skips the factory call, never triggers a
		// release.
		System.Boolean OutBool_Release_Curve2D = false;
		// A zero pointer means no curve was produced and yields null; otherwise the Curve2D
		// factory supplies the wrapper and reports through the flag whether this method must
		// release the native pointer itself.
		Curve2D result = (System.IntPtr.Zero == nativeResult) ? null: Curve2D.Factory.Get(out OutBool_Release_Curve2D, nativeResult);
		// When the factory sets the flag the returned pointer is released here; skipping this
		// would leave one native reference that nothing releases.
		if(OutBool_Release_Curve2D) {
			BagelDll.Curve2D_Release(nativeResult);
		}
		GC.KeepAlive(this);
		// The flag is written back even when the result is null.
		aimWasApproximated = nativeAimWasApproximated;
		// Only a non-null approximator had its pointer passed, so only then is there a wrapper to
		// keep alive.
		if(null != approximator) {
			GC.KeepAlive(approximator);
		}
		return result;
	}
	/// <summary>
	///  Returns whether this alignment is valid.
	/// </summary>
	public System.Boolean IsValid(){
		// Plain boolean pass-through from the native object.
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsValid(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Returns the global start station of this alignment.
	/// </summary>
	public System.Double GetStartStation(){
		// Paired with GetEndStation; both are read from the native side on each call, with nothing
		// cached here.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetStartStation(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Returns the global end station of this alignment.
	/// </summary>
	public System.Double GetEndStation(){
		System.Double returnResult = BagelDll.ISpatialAlignment_GetEndStation(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Attempts to create a discretization
	/// </summary>
	public Discretization TryCreateDiscretization(System.Double startStation,System.Double endStation,System.Double siteDeviation,System.Double verticalDeviation,System.Double minStepSize){
		// All five doubles go to native code unchanged; a zero result means no discretization was
		// created and becomes null.
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance,
				                                                                                                              startStation,
				                                                                                                              endStation,
				                                                                                                              siteDeviation,
				                                                                                                              verticalDeviation,
				                                                                                                              minStepSize);
		// Same release-flag handling as TryCreateCurve2D, applied through the Discretization
		// factory and Discretization_Release.
		System.Boolean OutBool_Release_Discretization = false;
		Discretization result = (System.IntPtr.Zero == nativeResult) ? null: Discretization.Factory.Get(out OutBool_Release_Discretization, nativeResult);
		if(OutBool_Release_Discretization) {
			BagelDll.Discretization_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	///  NOTE: This version is only for test purposes. Do not use outside of unit tests!
	/// </summary>
	public void AddMainStations(Discretization discretization){
		// Null becomes a zero pointer; the passed discretization is handed to native code, which
		// may change it in place.
		System.IntPtr nativediscretizationPtr = (null != discretization) ? discretization.instance: System.IntPtr.Zero;
		BagelDll.ISpatialAlignment_AddMainStations_Discretization(instance,
				                                                 nativediscretizationPtr);
		// The discretization wrapper is kept alive only when it was passed, so its native object
		// survives the call.
		GC.KeepAlive(this);
		if(null != discretization) {
			GC.KeepAlive(discretization);
		}
	}
	/// <summary>
	///  Computes main stations
	/// </summary>
	public Discretization GetMainStations(){
		// Takes no inputs; the result goes through the Discretization factory with the same null
		// and release rules as TryCreateDiscretization.
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_GetMainStations(instance);
		System.Boolean OutBool_Release_Discretization = false;
		Discretization result = (System.IntPtr.Zero == nativeResult) ? null: Discretization.Factory.Get(out OutBool_Release_Discretization, nativeResult);
		if(OutBool_Release_Discretization) {
			BagelDll.Discretization_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	///  Refines the discretization (subdivides segments, keeps stations) such that
	///  it fulfills the required deviation. If not the discretization is passed
	///  through unretouched.
	/// </summary>
	public void RefineDiscretization(Discretization discretization,System.Double siteDeviation,System.Double verticalDeviation){
		// The discretization is passed by pointer and nothing is returned, so any refinement shows
		// up in the object the caller already holds.
		System.IntPtr nativediscretizationPtr = (null != discretization) ? discretization.instance: System.IntPtr.Zero;
		BagelDll.ISpatialAlignment_RefineDiscretization_Discretization_Float64_Float64(instance,
				                                                                     nativediscretizationPtr,
				                                                                     siteDeviation,
				                                                                     verticalDeviation);
		GC.KeepAlive(this);
		if(null != discretization) {
			GC.KeepAlive(discretization);
		}
	}
	/// <summary>
	///  Evaluates the height from the station.
	/// </summary>
	public System.Double EvaluateHeight(System.Double station){
		// Height queries below mirror the IVerticalAlignment methods of the same names but go
		// through ISpatialAlignment-prefixed native entry points.
		System.Double returnResult = BagelDll.ISpatialAlignment_EvaluateHeight_Float64(instance,
				                                                                     station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Derives the orthogonal height from the station.
	/// </summary>
	public System.Double DeriveHeight(System.Double station,System.Byte r){
		// Byte r is forwarded as an unsigned 8-bit value alongside the station.
		System.Double returnResult = BagelDll.ISpatialAlignment_DeriveHeight_Float64_UInt8(instance,
				                                                                           station,
				                                                                           r);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Gets the 1D curvature (1 / radius) at the station.
	/// </summary>
	public System.Double GetCurvature1D(System.Double station){
		// Scalar pass-through; the station is not range-checked here.
		System.Double returnResult = BagelDll.ISpatialAlignment_GetCurvature1D_Float64(instance,
				                                                                     station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Attempts to create gradienteline of the alignment within the given station ranges
	/// </summary>
	public GradientePolyline TryCreateGradientePolyline(System.Double startStation,System.Double endStation,System.Double newStartStation){
		// Zero result becomes null; otherwise the GradientePolyline factory supplies the wrapper,
		// and the pointer is released here when the factory sets the flag.
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance,
				                                                                                                    startStation,
				                                                                                                    endStation,
				                                                                                                    newStartStation);
		System.Boolean OutBool_Release_GradientePolyline = false;
		GradientePolyline result = (System.IntPtr.Zero == nativeResult) ? null: GradientePolyline.Factory.Get(out OutBool_Release_GradientePolyline, nativeResult);
		if(OutBool_Release_GradientePolyline) {
			BagelDll.GradientePolyline_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	/// Each IsType_ method asks the native side whether this object matches the named type and
	/// returns its answer unchanged.
	/// </summary>
	public System.Boolean IsType_IAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_IAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Each AsType_ method asks native code for this object as the named type; a zero pointer,
	/// presumably for a non-matching type, yields null, and otherwise the target type's factory
	/// wraps it with the usual release-flag handling.
	/// </summary>
	public IAlignment AsType_IAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_IAlignment(instance);
		System.Boolean OutBool_Release_IAlignment = false;
		IAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IAlignment.Factory.Get(out OutBool_Release_IAlignment, nativeResult);
		if(OutBool_Release_IAlignment) {
			BagelDll.IAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	/// Same native query pattern as IsType_IAlignment, for the horizontal type.
	/// </summary>
	public System.Boolean IsType_IHorizontalAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_IHorizontalAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Returns null when the native side yields a zero pointer for the horizontal view.
	/// </summary>
	public IHorizontalAlignment AsType_IHorizontalAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_IHorizontalAlignment(instance);
		System.Boolean OutBool_Release_IHorizontalAlignment = false;
		IHorizontalAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IHorizontalAlignment.Factory.Get(out OutBool_Release_IHorizontalAlignment, nativeResult);
		if(OutBool_Release_IHorizontalAlignment) {
			BagelDll.IHorizontalAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_IVerticalAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_IVerticalAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// The vertical view offers only the height, curvature and discretization methods defined in
	/// IVerticalAlignment.
	/// </summary>
	public IVerticalAlignment AsType_IVerticalAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_IVerticalAlignment(instance);
		System.Boolean OutBool_Release_IVerticalAlignment = false;
		IVerticalAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IVerticalAlignment.Factory.Get(out OutBool_Release_IVerticalAlignment, nativeResult);
		if(OutBool_Release_IVerticalAlignment) {
			BagelDll.IVerticalAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_ISpatialAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_ISpatialAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Goes through the factory like the other AsType_ methods.
	/// </summary>
	public ISpatialAlignment AsType_ISpatialAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_ISpatialAlignment(instance);
		System.Boolean OutBool_Release_ISpatialAlignment = false;
		ISpatialAlignment result = (System.IntPtr.Zero == nativeResult) ? null: ISpatialAlignment.Factory.Get(out OutBool_Release_ISpatialAlignment, nativeResult);
		if(OutBool_Release_ISpatialAlignment) {
			// The native pointer is released here only when the factory set the flag.
			BagelDll.ISpatialAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_Widening3DAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_Widening3DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same null and release handling as the other AsType_ methods, using the Widening3DAlignment
	/// factory.
	/// </summary>
	public Widening3DAlignment AsType_Widening3DAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_Widening3DAlignment(instance);
		System.Boolean OutBool_Release_Widening3DAlignment = false;
		Widening3DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: Widening3DAlignment.Factory.Get(out OutBool_Release_Widening3DAlignment, nativeResult);
		if(OutBool_Release_Widening3DAlignment) {
			BagelDll.Widening3DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_CompProperties(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_CompProperties(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// The result is wrapped by the CompProperties factory and follows the same rules.
	/// </summary>
	public CompProperties AsType_CompProperties(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_CompProperties(instance);
		System.Boolean OutBool_Release_CompProperties = false;
		CompProperties result = (System.IntPtr.Zero == nativeResult) ? null: CompProperties.Factory.Get(out OutBool_Release_CompProperties, nativeResult);
		if(OutBool_Release_CompProperties) {
			BagelDll.CompProperties_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_DomainObject(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_DomainObject(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Zero yields null; otherwise the DomainObject factory wraps the pointer.
	/// </summary>
	public DomainObject AsType_DomainObject(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_DomainObject(instance);
		System.Boolean OutBool_Release_DomainObject = false;
		DomainObject result = (System.IntPtr.Zero == nativeResult) ? null: DomainObject.Factory.Get(out OutBool_Release_DomainObject, nativeResult);
		if(OutBool_Release_DomainObject) {
			BagelDll.DomainObject_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_DiscreteAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_DiscreteAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the DiscreteAlignment factory and release entry point.
	/// </summary>
	public DiscreteAlignment AsType_DiscreteAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_DiscreteAlignment(instance);
		System.Boolean OutBool_Release_DiscreteAlignment = false;
		DiscreteAlignment result = (System.IntPtr.Zero == nativeResult) ? null: DiscreteAlignment.Factory.Get(out OutBool_Release_DiscreteAlignment, nativeResult);
		if(OutBool_Release_DiscreteAlignment) {
			BagelDll.DiscreteAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_ProjectedPolyline2DAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_ProjectedPolyline2DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern for ProjectedPolyline2DAlignment.
	/// </summary>
	public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_ProjectedPolyline2DAlignment(instance);
		System.Boolean OutBool_Release_ProjectedPolyline2DAlignment = false;
		ProjectedPolyline2DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: ProjectedPolyline2DAlignment.Factory.Get(out OutBool_Release_ProjectedPolyline2DAlignment, nativeResult);
		if(OutBool_Release_ProjectedPolyline2DAlignment) {
			BagelDll.ProjectedPolyline2DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_BBSplineAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_BBSplineAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern for BBSplineAlignment.
	/// </summary>
	public BBSplineAlignment AsType_BBSplineAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_BBSplineAlignment(instance);
		System.Boolean OutBool_Release_BBSplineAlignment = false;
		BBSplineAlignment result = (System.IntPtr.Zero == nativeResult) ? null: BBSplineAlignment.Factory.Get(out OutBool_Release_BBSplineAlignment, nativeResult);
		if(OutBool_Release_BBSplineAlignment) {
			BagelDll.BBSplineAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_Route3DAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_Route3DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern for Route3DAlignment.
	/// </summary>
	public Route3DAlignment AsType_Route3DAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_Route3DAlignment(instance);
		System.Boolean OutBool_Release_Route3DAlignment = false;
		Route3DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: Route3DAlignment.Factory.Get(out OutBool_Release_Route3DAlignment, nativeResult);
		if(OutBool_Release_Route3DAlignment) {
			BagelDll.Route3DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_CombinedAlignment(){
		System.Boolean returnResult = BagelDll.ISpatialAlignment_IsType_CombinedAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Last type pair; same null-on-zero and release-flag handling as the others.
	/// </summary>
	public CombinedAlignment AsType_CombinedAlignment(){
		System.IntPtr nativeResult = BagelDll.ISpatialAlignment_AsType_CombinedAlignment(instance);
		System.Boolean OutBool_Release_CombinedAlignment = false;
		CombinedAlignment result = (System.IntPtr.Zero == nativeResult) ? null: CombinedAlignment.Factory.Get(out OutBool_Release_CombinedAlignment, nativeResult);
		if(OutBool_Release_CombinedAlignment) {
			BagelDll.CombinedAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
}
}// end package quararen
