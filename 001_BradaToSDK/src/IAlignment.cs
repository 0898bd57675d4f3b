/*
 * Wraps a native alignment handle, forwarding station queries, discretization calls and change
 * subscriptions to Djinee functions. Discretizations and cast results come back as zero-or-handle
 * pointers; a zero handle becomes null, and a non-zero one becomes a wrapper through the matching
 * type's Factory. If that factory reports a wrapper that already existed, the extra handle is
 * released at once. The IsType_ and AsType_ pairs let callers test for a specific alignment kind
 * before casting. A lazily created, lock-guarded factory is shared by all instances, and the
 * finalizer releases the held handle.
 */
using System;
using System.Threading;
namespace BradaTo.SDK
{
    public class IAlignment
    {
        /// <summary>
        /// Subscriptions go through AlignmentChangedMap, which ties each managed delegate to a
        /// native handler handle.
        /// </summary>
        public event AlignmentChangedCallback OnChanged
        {
            add
            {
                // Create returns a handler handle for the delegate, and that handle is appended to
                // the native change list.
                System.IntPtr p_handle = AlignmentChangedMap.Create(value);
                Djinee.IAlignment_OnChanged_Append_DjineeAlignmentChangedHandler(instance, p_handle);
                // The local handler handle is released right after it is appended. This wrapper
                // keeps no reference to it.
                Djinee.AlignmentChangedHandler_Release(p_handle);
            }
            remove
            {
                // TryGetHandler looks up the handle that was made for this delegate. A zero result
                // means no handle is known, so removing an unknown delegate does nothing.
                System.IntPtr p_handle = AlignmentChangedMap.TryGetHandler(value);
                if (System.IntPtr.Zero != p_handle)
                {
                    Djinee.IAlignment_OnChanged_Remove_DjineeAlignmentChangedHandler(instance, p_handle);
                }
            }
        }
        /// <summary>
        /// IsValid, GetStartStation and GetEndStation return the native results unchanged.
        /// KeepAlive holds this object until the call returns.
        /// </summary>
        public bool IsValid() { bool result = Djinee.IAlignment_IsValid(instance); System.GC.KeepAlive(this); return result; }
        public double GetStartStation() { double result = Djinee.IAlignment_GetStartStation(instance); System.GC.KeepAlive(this); return result; }
        public double GetEndStation() { double result = Djinee.IAlignment_GetEndStation(instance); System.GC.KeepAlive(this); return result; }
        public Discretization TryCreateDiscretization(double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize) {
            // All five arguments are passed through without checks. Any limit on the station
            // range, deviations or step size is applied on the native side.
            System.IntPtr r_result = Djinee.IAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
            Discretization result;
            // A zero handle, the failure case of this Try method, is returned as null.
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Discretization.Factory.Get(out r_resultHadExisted, r_result);
                // A Discretization that already has a wrapper is reused, and the duplicate handle
                // is released. Otherwise the new wrapper keeps the handle.
                if (r_resultHadExisted) {
                    Djinee.Discretization_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// A null discretization is sent as a zero handle. KeepAlive on the argument keeps its
        /// handle from being released by its finalizer during the call.
        /// </summary>
        public void AddMainStations(Discretization discretization) { System.IntPtr p_discretization = (discretization != null) ? discretization.instance : System.IntPtr.Zero;
            Djinee.IAlignment_AddMainStations_Discretization(instance, p_discretization); System.GC.KeepAlive(this);
            if (discretization != null)
                System.GC.KeepAlive(discretization); }
        public Discretization GetMainStations() {
            // Returns null when the native side gives a zero handle. Otherwise it follows the same
            // reuse-or-wrap step as TryCreateDiscretization.
            System.IntPtr r_result = Djinee.IAlignment_GetMainStations(instance);
            Discretization result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Discretization.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Discretization_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Changes the given discretization through the native call using the two deviation limits.
        /// Null is passed as a zero handle.
        /// </summary>
        public void RefineDiscretization(Discretization discretization, double siteDeviation, double verticalDeviation) { System.IntPtr p_discretization = (discretization != null) ? discretization.instance : System.IntPtr.Zero;
            Djinee.IAlignment_RefineDiscretization_Discretization_Float64_Float64(instance, p_discretization, siteDeviation, verticalDeviation); System.GC.KeepAlive(this);
            if (discretization != null)
                System.GC.KeepAlive(discretization); }
        /// <summary>
        /// Each IsType_ method asks the native side whether this alignment is of the named kind.
        /// The AsType_ method that follows returns a wrapper for that kind, or null when the native
        /// cast gives a zero handle.
        /// </summary>
        public bool IsType_IAlignment() { bool result = Djinee.IAlignment_IsType_IAlignment(instance); System.GC.KeepAlive(this); return result; }
        public IAlignment AsType_IAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_IAlignment(instance);
            IAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                // Factory here is this class's own static property, so the cast result is wrapped
                // as IAlignment again.
                result = Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    // When the factory hands back an existing wrapper, the handle from the cast is
                    // released here.
                    Djinee.IAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_IHorizontalAlignment() { bool result = Djinee.IAlignment_IsType_IHorizontalAlignment(instance); System.GC.KeepAlive(this); return result; }
        public IHorizontalAlignment AsType_IHorizontalAlignment() {
            // The cast result is wrapped through IHorizontalAlignment.Factory, and a reused
            // wrapper causes the new handle to be released.
            System.IntPtr r_result = Djinee.IAlignment_AsType_IHorizontalAlignment(instance);
            IHorizontalAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = IHorizontalAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.IHorizontalAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_IVerticalAlignment() { bool result = Djinee.IAlignment_IsType_IVerticalAlignment(instance); System.GC.KeepAlive(this); return result; }
        public IVerticalAlignment AsType_IVerticalAlignment() {
            // Like the other casts, a zero handle gives null. A known handle returns the existing
            // IVerticalAlignment wrapper and releases the duplicate.
            System.IntPtr r_result = Djinee.IAlignment_AsType_IVerticalAlignment(instance);
            IVerticalAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = IVerticalAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.IVerticalAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_ISpatialAlignment() { bool result = Djinee.IAlignment_IsType_ISpatialAlignment(instance); System.GC.KeepAlive(this); return result; }
        public ISpatialAlignment AsType_ISpatialAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_ISpatialAlignment(instance);
            ISpatialAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = ISpatialAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.ISpatialAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_Widening3DAlignment() { bool result = Djinee.IAlignment_IsType_Widening3DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public Widening3DAlignment AsType_Widening3DAlignment() {
            // Casting to Widening3DAlignment follows the same zero-is-null and reuse-then-release
            // steps.
            System.IntPtr r_result = Djinee.IAlignment_AsType_Widening3DAlignment(instance);
            Widening3DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Widening3DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Widening3DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompProperties() { bool result = Djinee.IAlignment_IsType_CompProperties(instance); System.GC.KeepAlive(this); return result; }
        public CompProperties AsType_CompProperties() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_CompProperties(instance);
            CompProperties result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = CompProperties.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.CompProperties_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_DomainObject() { bool result = Djinee.IAlignment_IsType_DomainObject(instance); System.GC.KeepAlive(this); return result; }
        public DomainObject AsType_DomainObject() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_DomainObject(instance);
            DomainObject result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = DomainObject.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.DomainObject_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_DiscreteAlignment() { bool result = Djinee.IAlignment_IsType_DiscreteAlignment(instance); System.GC.KeepAlive(this); return result; }
        public DiscreteAlignment AsType_DiscreteAlignment() {
            // A DiscreteAlignment cast goes through DiscreteAlignment.Factory. The handle is
            // released only if that factory reused a wrapper.
            System.IntPtr r_result = Djinee.IAlignment_AsType_DiscreteAlignment(instance);
            DiscreteAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = DiscreteAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.DiscreteAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_ProjectedPolyline2DAlignment() { bool result = Djinee.IAlignment_IsType_ProjectedPolyline2DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_ProjectedPolyline2DAlignment(instance);
            ProjectedPolyline2DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = ProjectedPolyline2DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.ProjectedPolyline2DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_BBSplineAlignment() { bool result = Djinee.IAlignment_IsType_BBSplineAlignment(instance); System.GC.KeepAlive(this); return result; }
        public BBSplineAlignment AsType_BBSplineAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_BBSplineAlignment(instance);
            BBSplineAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = BBSplineAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.BBSplineAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_Route3DAlignment() { bool result = Djinee.IAlignment_IsType_Route3DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public Route3DAlignment AsType_Route3DAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_Route3DAlignment(instance);
            Route3DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Route3DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Route3DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CombinedAlignment() { bool result = Djinee.IAlignment_IsType_CombinedAlignment(instance); System.GC.KeepAlive(this); return result; }
        public CombinedAlignment AsType_CombinedAlignment() {
            // CombinedAlignment is handled like the other casts. A non-zero handle is either
            // adopted by a new wrapper or released when one already exists.
            System.IntPtr r_result = Djinee.IAlignment_AsType_CombinedAlignment(instance);
            CombinedAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = CombinedAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.CombinedAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_Widening2DAlignment() { bool result = Djinee.IAlignment_IsType_Widening2DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public Widening2DAlignment AsType_Widening2DAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_Widening2DAlignment(instance);
            Widening2DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Widening2DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Widening2DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_Route2DAlignment() { bool result = Djinee.IAlignment_IsType_Route2DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public Route2DAlignment AsType_Route2DAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_Route2DAlignment(instance);
            Route2DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Route2DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Route2DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_Polyline2DAlignment() { bool result = Djinee.IAlignment_IsType_Polyline2DAlignment(instance); System.GC.KeepAlive(this); return result; }
        public Polyline2DAlignment AsType_Polyline2DAlignment() {
            System.IntPtr r_result = Djinee.IAlignment_AsType_Polyline2DAlignment(instance);
            Polyline2DAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = Polyline2DAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.Polyline2DAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_GradienteAlignment() { bool result = Djinee.IAlignment_IsType_GradienteAlignment(instance); System.GC.KeepAlive(this); return result; }
        public GradienteAlignment AsType_GradienteAlignment() {
            // The GradienteAlignment cast returns null for a zero handle. Otherwise the handle is
            // released only when the factory reused a wrapper.
            System.IntPtr r_result = Djinee.IAlignment_AsType_GradienteAlignment(instance);
            GradienteAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = GradienteAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.GradienteAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        public bool IsType_MultiAlignment() { bool result = Djinee.IAlignment_IsType_MultiAlignment(instance); System.GC.KeepAlive(this); return result; }
        public MultiAlignment AsType_MultiAlignment() {
            // MultiAlignment is the last cast kind. It follows the same null and reuse rules.
            System.IntPtr r_result = Djinee.IAlignment_AsType_MultiAlignment(instance);
            MultiAlignment result;
            if (System.IntPtr.Zero == r_result) {
                result = null;
            }
            else {
                bool r_resultHadExisted;
                result = MultiAlignment.Factory.Get(out r_resultHadExisted, r_result);
                if (r_resultHadExisted) {
                    Djinee.MultiAlignment_Release(r_result);
                }
            }
            System.GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Lazily creates the single factory shared by all IAlignment objects, using double-checked
        /// locking.
        /// </summary>
        public static IAlignment.IAlignmentFactory Factory {
            get {
                // The first read takes no lock, so once the factory exists later calls skip the
                // lock entirely.
                var r = factoryInstance;
                if (r == null) {
                    locker.EnterWriteLock();
                    // Checking again under the write lock stops two threads that both saw null
                    // from each creating a factory.
                    if (factoryInstance == null) {
                        factoryInstance = new IAlignment.IAlignmentFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }
        /// <summary>
        /// The native handle this object owns. It stays zero only if no constructor set it, and it
        /// is reset to zero once released.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal IAlignment(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        /// <summary>
        /// The finalizer releases the owned handle once and zeroes it. The KeepAlive calls in each
        /// method rely on this finalizer not running mid-call.
        /// </summary>
        ~IAlignment()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.IAlignment_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
        /// <summary>
        /// Null until the Factory getter first runs. After that it holds the one shared instance.
        /// </summary>
        private static IAlignment.IAlignmentFactory factoryInstance = null;
        /// <summary>
        /// Guards creation of factoryInstance. Only its write lock is used.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
public class IAlignmentFactory: DjineeFactory<IAlignment>
        {
            /// <summary>
            /// Overrides the DjineeFactory hook that builds a wrapper for a non-zero native handle.
            /// </summary>
            internal override IAlignment CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new IAlignment(native);
            }
        }
    }
}
