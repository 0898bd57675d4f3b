/*
 * Wraps one native vertical alignment object and forwards each method except the Factory property
 * to a matching static native entry point on Djinee, with the stored pointer as the first
 * argument. Results are doubles or booleans returned directly, or new native objects returned as
 * pointers that become null when zero and are otherwise wrapped through the target type's factory,
 * which reports whether this class must release the pointer itself. After every native call
 * GC.KeepAlive keeps the wrapper reachable, so the finalizer cannot release the native object
 * mid-call. A lazily created factory, shared by all instances and built under a lock, maps native
 * pointers to wrappers of this type, and the IsType_ and AsType_ pairs test and re-wrap the object
 * as related types.
 */
using System;
using System.Threading;
using ReadOnly = System.Boolean; // alias to put read-only modifier inside [DllImport()]
using BagelDll = BradaTo.SDK.Djinee;
namespace BradaTo.SDK {
/// <summary>
/// Owns one native pointer and releases it only through the finalizer; there is no Dispose.
/// </summary>
public class IVerticalAlignment {
	/// <summary>
	/// Factory class for IVerticalAlignment that caches instances and re-uses
	/// them whenever possible.
	/// </summary>
	public class IVerticalAlignmentFactory: DjineeFactory<IVerticalAlignment> {
        /// <summary>Creates managed wrapper for native "IVerticalAlignment".</summary>
		internal override IVerticalAlignment CreateManaged(IntPtr native) {
			// The zero check matches the constructor's assertion; callers in this class test for
			// zero before using a factory.
			ILog.Assert(IntPtr.Zero != native);
			// Creates a new wrapper each time it is called; this override does no caching itself.
			return new IVerticalAlignment(native);
		}
	}

	/// <summary>
	/// Singleton instance of the Factory for IVerticalAlignment.
	/// </summary>
	public static IVerticalAlignmentFactory Factory {
		get {
			// The unlocked read lets callers skip the lock once the factory exists.
			IVerticalAlignmentFactory f = factoryInstance;
			if(null == f) {
				locker.EnterWriteLock();
				// The second null check under the lock stops two racing threads from each creating
				// a factory.
				if(null == factoryInstance) {
					factoryInstance = new IVerticalAlignmentFactory();
				}
				// Whichever thread created the factory, every caller leaves with the same
				// instance.
				f = factoryInstance;
				locker.ExitWriteLock();
			}
			return f;
		}
	}
	/// <summary>
	/// Assigned once, on the first read of Factory.
	/// </summary>
	private static IVerticalAlignmentFactory factoryInstance = null;
	/// <summary>
	/// Taken only in write mode and only during first creation of the factory.
	/// </summary>
	private static System.Threading.ReaderWriterLockSlim locker =
		new System.Threading.ReaderWriterLockSlim();

	/// <summary>
	/// Zero only before construction finishes or after the finalizer has released the native
	/// object.
	/// </summary>
	internal IntPtr instance = System.IntPtr.Zero; // pointer to c++ class instance

	/// <summary>Constructor: take a pointer to native object</summary>
	internal IVerticalAlignment(System.IntPtr native) {
		// A zero pointer here would make every later native call and the finalizer act on no
		// object.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>Destructor: release the native object</summary>
	~IVerticalAlignment() {
		// Guarded so that the release runs only for a pointer still held, at most once per
		// wrapper.
		if(IntPtr.Zero != instance) {
			BagelDll.IVerticalAlignment_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

	/// <summary>
	///  Evaluates the height from the station.
	/// </summary>
	public System.Double EvaluateHeight(System.Double station){
		// Station goes to native code unchanged, and the height comes back as a plain double.
		System.Double returnResult = BagelDll.IVerticalAlignment_EvaluateHeight_Float64(instance,
				                                                                     station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Derives the orthogonal height from the station.
	/// </summary>
	public System.Double DeriveHeight(System.Double station,System.Byte r){
		// The byte r is forwarded as an unsigned 8-bit value, with no check on the managed side.
		System.Double returnResult = BagelDll.IVerticalAlignment_DeriveHeight_Float64_UInt8(instance,
				                                                                           station,
				                                                                           r);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Gets the 1D curvature (1 / radius) at the station.
	/// </summary>
	public System.Double GetCurvature1D(System.Double station){
		// Scalar pass-through; the curvature comes directly from the native call.
		System.Double returnResult = BagelDll.IVerticalAlignment_GetCurvature1D_Float64(instance,
				                                                                     station);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Attempts to create gradienteline of the alignment within the given station ranges
	/// </summary>
	public GradientePolyline TryCreateGradientePolyline(System.Double startStation,System.Double endStation,System.Double newStartStation){
		// Zero means no polyline was produced and yields null; otherwise the factory wraps it, and
		// when it sets the flag the pointer is released here so no native reference is left over.
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance,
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
	///  Returns whether this alignment is valid.
	/// </summary>
	public System.Boolean IsValid(){
		// Boolean pass-through; KeepAlive keeps the wrapper alive until the native call returns.
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsValid(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Returns the global start station of this alignment.
	/// </summary>
	public System.Double GetStartStation(){
		// Read fresh from native code on each call; nothing is cached on the managed side.
		System.Double returnResult = BagelDll.IVerticalAlignment_GetStartStation(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Returns the global end station of this alignment.
	/// </summary>
	public System.Double GetEndStation(){
		System.Double returnResult = BagelDll.IVerticalAlignment_GetEndStation(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	///  Attempts to create a discretization
	/// </summary>
	public Discretization TryCreateDiscretization(System.Double startStation,System.Double endStation,System.Double siteDeviation,System.Double verticalDeviation,System.Double minStepSize){
		// The five doubles are forwarded unchanged; any validation of ranges or deviations happens
		// on the native side.
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance,
				                                                                                                              startStation,
				                                                                                                              endStation,
				                                                                                                              siteDeviation,
				                                                                                                              verticalDeviation,
				                                                                                                              minStepSize);
		// Defaults to false so a zero result never triggers Discretization_Release.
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
		// Null maps to a zero pointer rather than throwing.
		System.IntPtr nativediscretizationPtr = (null != discretization) ? discretization.instance: System.IntPtr.Zero;
		BagelDll.IVerticalAlignment_AddMainStations_Discretization(instance,
				                                                 nativediscretizationPtr);
		// The discretization wrapper is kept alive only if a non-null one was passed in.
		GC.KeepAlive(this);
		if(null != discretization) {
			GC.KeepAlive(discretization);
		}
	}
	/// <summary>
	///  Computes main stations
	/// </summary>
	public Discretization GetMainStations(){
		// The same ownership rules as TryCreateDiscretization apply to the returned
		// discretization.
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_GetMainStations(instance);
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
		// The caller's discretization is handed over by pointer; results appear in that same
		// object, since nothing is returned.
		System.IntPtr nativediscretizationPtr = (null != discretization) ? discretization.instance: System.IntPtr.Zero;
		BagelDll.IVerticalAlignment_RefineDiscretization_Discretization_Float64_Float64(instance,
				                                                                     nativediscretizationPtr,
				                                                                     siteDeviation,
				                                                                     verticalDeviation);
		// Both this wrapper and the discretization are kept reachable until the native refinement
		// has finished.
		GC.KeepAlive(this);
		if(null != discretization) {
			GC.KeepAlive(discretization);
		}
	}
	/// <summary>
	/// Type test answered entirely by native code.
	/// </summary>
	public System.Boolean IsType_IAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_IAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Null when native code returns zero; otherwise wrapped by the IAlignment factory, releasing
	/// the pointer here if the factory asks.
	/// </summary>
	public IAlignment AsType_IAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_IAlignment(instance);
		System.Boolean OutBool_Release_IAlignment = false;
		IAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IAlignment.Factory.Get(out OutBool_Release_IAlignment, nativeResult);
		if(OutBool_Release_IAlignment) {
			BagelDll.IAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_IHorizontalAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_IHorizontalAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same null and release handling for the horizontal view.
	/// </summary>
	public IHorizontalAlignment AsType_IHorizontalAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_IHorizontalAlignment(instance);
		System.Boolean OutBool_Release_IHorizontalAlignment = false;
		IHorizontalAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IHorizontalAlignment.Factory.Get(out OutBool_Release_IHorizontalAlignment, nativeResult);
		if(OutBool_Release_IHorizontalAlignment) {
			BagelDll.IHorizontalAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_IVerticalAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_IVerticalAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Converting to the same type still goes through the factory and release-flag path like every
	/// other AsType_ method.
	/// </summary>
	public IVerticalAlignment AsType_IVerticalAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_IVerticalAlignment(instance);
		System.Boolean OutBool_Release_IVerticalAlignment = false;
		IVerticalAlignment result = (System.IntPtr.Zero == nativeResult) ? null: IVerticalAlignment.Factory.Get(out OutBool_Release_IVerticalAlignment, nativeResult);
		if(OutBool_Release_IVerticalAlignment) {
			BagelDll.IVerticalAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_ISpatialAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_ISpatialAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// The spatial view gives access to 2D and 3D evaluation methods that this class does not
	/// expose.
	/// </summary>
	public ISpatialAlignment AsType_ISpatialAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_ISpatialAlignment(instance);
		System.Boolean OutBool_Release_ISpatialAlignment = false;
		ISpatialAlignment result = (System.IntPtr.Zero == nativeResult) ? null: ISpatialAlignment.Factory.Get(out OutBool_Release_ISpatialAlignment, nativeResult);
		if(OutBool_Release_ISpatialAlignment) {
			BagelDll.ISpatialAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_Widening3DAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_Widening3DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the Widening3DAlignment factory.
	/// </summary>
	public Widening3DAlignment AsType_Widening3DAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_Widening3DAlignment(instance);
		System.Boolean OutBool_Release_Widening3DAlignment = false;
		Widening3DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: Widening3DAlignment.Factory.Get(out OutBool_Release_Widening3DAlignment, nativeResult);
		if(OutBool_Release_Widening3DAlignment) {
			BagelDll.Widening3DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_CompProperties(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_CompProperties(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the CompProperties factory.
	/// </summary>
	public CompProperties AsType_CompProperties(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_CompProperties(instance);
		System.Boolean OutBool_Release_CompProperties = false;
		CompProperties result = (System.IntPtr.Zero == nativeResult) ? null: CompProperties.Factory.Get(out OutBool_Release_CompProperties, nativeResult);
		if(OutBool_Release_CompProperties) {
			BagelDll.CompProperties_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_DomainObject(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_DomainObject(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the DomainObject factory.
	/// </summary>
	public DomainObject AsType_DomainObject(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_DomainObject(instance);
		System.Boolean OutBool_Release_DomainObject = false;
		DomainObject result = (System.IntPtr.Zero == nativeResult) ? null: DomainObject.Factory.Get(out OutBool_Release_DomainObject, nativeResult);
		if(OutBool_Release_DomainObject) {
			BagelDll.DomainObject_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_DiscreteAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_DiscreteAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the DiscreteAlignment factory.
	/// </summary>
	public DiscreteAlignment AsType_DiscreteAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_DiscreteAlignment(instance);
		System.Boolean OutBool_Release_DiscreteAlignment = false;
		DiscreteAlignment result = (System.IntPtr.Zero == nativeResult) ? null: DiscreteAlignment.Factory.Get(out OutBool_Release_DiscreteAlignment, nativeResult);
		if(OutBool_Release_DiscreteAlignment) {
			BagelDll.DiscreteAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_ProjectedPolyline2DAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_ProjectedPolyline2DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the ProjectedPolyline2DAlignment factory.
	/// </summary>
	public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_ProjectedPolyline2DAlignment(instance);
		System.Boolean OutBool_Release_ProjectedPolyline2DAlignment = false;
		ProjectedPolyline2DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: ProjectedPolyline2DAlignment.Factory.Get(out OutBool_Release_ProjectedPolyline2DAlignment, nativeResult);
		if(OutBool_Release_ProjectedPolyline2DAlignment) {
			BagelDll.ProjectedPolyline2DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_BBSplineAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_BBSplineAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the BBSplineAlignment factory.
	/// </summary>
	public BBSplineAlignment AsType_BBSplineAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_BBSplineAlignment(instance);
		System.Boolean OutBool_Release_BBSplineAlignment = false;
		BBSplineAlignment result = (System.IntPtr.Zero == nativeResult) ? null: BBSplineAlignment.Factory.Get(out OutBool_Release_BBSplineAlignment, nativeResult);
		if(OutBool_Release_BBSplineAlignment) {
			BagelDll.BBSplineAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_Route3DAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_Route3DAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the Route3DAlignment factory.
	/// </summary>
	public Route3DAlignment AsType_Route3DAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_Route3DAlignment(instance);
		System.Boolean OutBool_Release_Route3DAlignment = false;
		Route3DAlignment result = (System.IntPtr.Zero == nativeResult) ? null: Route3DAlignment.Factory.Get(out OutBool_Release_Route3DAlignment, nativeResult);
		if(OutBool_Release_Route3DAlignment) {
			BagelDll.Route3DAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	public System.Boolean IsType_CombinedAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_CombinedAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Same pattern, using the CombinedAlignment factory.
	/// </summary>
	public CombinedAlignment AsType_CombinedAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_CombinedAlignment(instance);
		System.Boolean OutBool_Release_CombinedAlignment = false;
		CombinedAlignment result = (System.IntPtr.Zero == nativeResult) ? null: CombinedAlignment.Factory.Get(out OutBool_Release_CombinedAlignment, nativeResult);
		if(OutBool_Release_CombinedAlignment) {
			BagelDll.CombinedAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
	/// <summary>
	/// This type pair has no counterpart in ISpatialAlignment.
	/// </summary>
	public System.Boolean IsType_GradienteAlignment(){
		System.Boolean returnResult = BagelDll.IVerticalAlignment_IsType_GradienteAlignment(instance);
		GC.KeepAlive(this);
		return returnResult;
	}
	/// <summary>
	/// Zero yields null; otherwise the GradienteAlignment factory wraps the pointer, and
	/// GradienteAlignment_Release runs here when the factory sets the flag.
	/// </summary>
	public GradienteAlignment AsType_GradienteAlignment(){
		System.IntPtr nativeResult = BagelDll.IVerticalAlignment_AsType_GradienteAlignment(instance);
		System.Boolean OutBool_Release_GradienteAlignment = false;
		GradienteAlignment result = (System.IntPtr.Zero == nativeResult) ? null: GradienteAlignment.Factory.Get(out OutBool_Release_GradienteAlignment, nativeResult);
		if(OutBool_Release_GradienteAlignment) {
			BagelDll.GradienteAlignment_Release(nativeResult);
		}
		GC.KeepAlive(this);
		return result;
	}
}
}// end package quararen
