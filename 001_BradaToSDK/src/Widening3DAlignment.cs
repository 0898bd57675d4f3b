/*
 * Wraps a native three-dimensional alignment that is reached through the handle in instance. It
 * combines a reference spatial alignment with a horizontal and a vertical WideningContainer, and
 * it answers planar, height and spatial queries by station. Each method calls one Djinee entry
 * point and turns returned handles into managed wrappers. Zero handles become null, and
 * factory-built results release the raw handle when the factory's flag says so. GC.KeepAlive runs
 * after each call on this and on any wrapper argument, because the finalizer releases the native
 * handle and must not do so mid-call. The nested factory builds instances, either empty or from a
 * reference with two numeric offsets, and the static Factory property creates that factory once
 * under a write lock.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Implementations of methods and subclasses for <see cref="Widening3DAlignment"/>.
    /// </summary>

    public partial class Widening3DAlignment
    {
        /// <inheritdoc/>
        public ISpatialAlignment TryGetReference()
        {
            // The reference is returned as an ISpatialAlignment wrapper built through that
            // interface's factory. No reference, meaning a zero handle, gives null.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_TryGetReference(instance);
            ISpatialAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = ISpatialAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                // When Factory.Get sets the release flag, the raw handle is released here after
                // wrapping, using the ISpatialAlignment release entry point that matches the
                // wrapper type.
                if (threadLocal_release) Djinee.ISpatialAlignment_Release(threadLocal_native);
            }
            // Keeps this alive until the native read has finished, so the finalizer cannot release
            // instance while native code is still reading from it.
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void SetReference(ISpatialAlignment newReference)
        {
            // A null reference is sent as a zero handle rather than rejected. The new reference is
            // kept alive only across the call itself.
            IntPtr threadLocal_newReference = newReference != null ? newReference.instance : IntPtr.Zero;
            Djinee.Widening3DAlignment_SetReference_ISpatialAlignment(instance, threadLocal_newReference);
            GC.KeepAlive(this);
            if (newReference != null) GC.KeepAlive(newReference);
        }

        /// <inheritdoc/>
        public WideningContainer GetHorizontalWidening()
        {
            // Horizontal and vertical widening are separate containers with their own getters and
            // setters. Each getter returns a new wrapper around the native container, or null for
            // a zero handle.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_GetHorizontalWidening(instance);
            WideningContainer threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = WideningContainer.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.WideningContainer_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void SetHorizontalWidening(WideningContainer newWidening)
        {
            // The replacement container is passed by handle only, and null becomes a zero handle.
            // A non-null container is kept alive until the native setter returns.
            IntPtr threadLocal_newWidening = newWidening != null ? newWidening.instance : IntPtr.Zero;
            Djinee.Widening3DAlignment_SetHorizontalWidening_WideningContainer(instance, threadLocal_newWidening);
            GC.KeepAlive(this);
            if (newWidening != null) GC.KeepAlive(newWidening);
        }

        /// <inheritdoc/>
        public WideningContainer GetVerticalWidening()
        {
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_GetVerticalWidening(instance);
            WideningContainer threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = WideningContainer.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.WideningContainer_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void SetVerticalWidening(WideningContainer newWidening)
        {
            // Mirrors SetHorizontalWidening for the vertical container. The two setters go to
            // different native entry points and do not affect each other on this side.
            IntPtr threadLocal_newWidening = newWidening != null ? newWidening.instance : IntPtr.Zero;
            Djinee.Widening3DAlignment_SetVerticalWidening_WideningContainer(instance, threadLocal_newWidening);
            GC.KeepAlive(this);
            if (newWidening != null) GC.KeepAlive(newWidening);
        }

        /// <inheritdoc/>
        public BBox3D CreateBBox3D()
        {
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_CreateBBox3D(instance);
            // The three-dimensional bounding box is wrapped directly with new, so there is no
            // release flag. A zero handle gives null.
            BBox3D threadLocal_return_ = IntPtr.Zero != threadLocal_native ? new BBox3D(threadLocal_native) : null;
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void Evaluate3D(out PointD3 aimPosition, double station)
        {
            // aimPosition is always a new PointD3 from its factory, regardless of what the caller
            // held before. The native evaluation at station receives its handle by reference.
            aimPosition = PointD3.Factory.Get();
            IntPtr threadLocal_aimPosition = aimPosition.instance;
            Djinee.Widening3DAlignment_Evaluate3D_PointD3_Float64(instance, ref threadLocal_aimPosition, station);
            GC.KeepAlive(this);
            // aimPosition is kept alive because only its handle crossed into native code, and its
            // finalizer could otherwise release that handle during evaluation.
            GC.KeepAlive(aimPosition);
        }

        /// <inheritdoc/>
        public void EvaluateCross3D(out PointD3 aim, double station, double tValue, double zValue)
        {
            // The cross-section evaluation forwards station, tValue and zValue in that order. A
            // fresh PointD3 is created for every call.
            aim = PointD3.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Widening3DAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64(instance, ref threadLocal_aim, station, tValue, zValue);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public void Derive3D(out VectorD3 aim, double station, byte r)
        {
            // r is passed as a byte exactly as given. As with the points, the VectorD3 is newly
            // obtained and then kept alive across the call.
            aim = VectorD3.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Widening3DAlignment_Derive3D_VectorD3_Float64_UInt8(instance, ref threadLocal_aim, station, r);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public double GetLongitudinalIncline(double station)
        {
            // Plain numeric queries such as this one need no wrapper handling. The double is
            // returned as the native call produced it, and only this is kept alive.
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetLongitudinalIncline_Float64(instance, station);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetLength3D()
        {
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetLength3D(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public BBox2D CreateBBox2D()
        {
            // The planar bounding box uses the same direct wrapping as CreateBBox3D, but it calls
            // the separate two-dimensional entry point.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_CreateBBox2D(instance);
            BBox2D threadLocal_return_ = IntPtr.Zero != threadLocal_native ? new BBox2D(threadLocal_native) : null;
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void Evaluate2D(out PointD2 aim, double s)
        {
            // The planar evaluate, cross-evaluate and derive methods repeat the pattern of their
            // three-dimensional counterparts with PointD2 and VectorD2: a new result object every
            // call, and its handle passed by reference.
            aim = PointD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Widening3DAlignment_Evaluate2D_PointD2_Float64(instance, ref threadLocal_aim, s);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public void EvaluateCross2D(out PointD2 aim, double station, double tValue)
        {
            aim = PointD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Widening3DAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance, ref threadLocal_aim, station, tValue);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public void Derive2D(out VectorD2 aim, double s, byte r)
        {
            aim = VectorD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Widening3DAlignment_Derive2D_VectorD2_Float64_UInt8(instance, ref threadLocal_aim, s, r);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal)
        {
            // Both ref values are copied into locals, sent by reference, and written back after
            // the call no matter what the boolean result is.
            double threadLocal_aimTValue = aimTValue;
            double threadLocal_aimStation = aimStation;
            // point has no null check, so a null point throws NullReferenceException before the
            // native projection is attempted.
            IntPtr threadLocal_point = point.instance;
            bool threadLocal_return_ = Djinee.Widening3DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref threadLocal_aimTValue, ref threadLocal_aimStation, threadLocal_point, orthogonal);
            GC.KeepAlive(this);
            aimTValue = threadLocal_aimTValue;
            aimStation = threadLocal_aimStation;
            GC.KeepAlive(point);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetCurvature2D(double station)
        {
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetCurvature2D_Float64(instance, station);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator)
        {
            // The caller's flag is the starting value. The native value is copied back after the
            // call, even when the returned curve is null.
            bool threadLocal_aimWasApproximated = aimWasApproximated;
            // approximator may be null and is then sent as a zero handle. Only a non-null
            // approximator is kept alive afterwards.
            IntPtr threadLocal_approximator = approximator != null ? approximator.instance : IntPtr.Zero;
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance, ref threadLocal_aimWasApproximated, startStation, endStation, newStartStation, threadLocal_approximator);
            Curve2D threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                // A non-zero curve handle is wrapped through Curve2D's factory, and the handle is
                // released here if the factory asks for it.
                threadLocal_return_ = Curve2D.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.Curve2D_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            aimWasApproximated = threadLocal_aimWasApproximated;
            if (approximator != null) GC.KeepAlive(approximator);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsValid()
        {
            bool threadLocal_return_ = Djinee.Widening3DAlignment_IsValid(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetStartStation()
        {
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetStartStation(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetEndStation()
        {
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetEndStation(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public Discretization TryCreateDiscretization(double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize)
        {
            // Forwards both deviations and the minimum step size unchanged. The result is null
            // when the native side returns a zero handle, so callers must check it.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
            Discretization threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = Discretization.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.Discretization_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void AddMainStations(Discretization discretization)
        {
            IntPtr threadLocal_discretization = discretization != null ? discretization.instance : IntPtr.Zero;
            // The caller's existing Discretization is passed by handle, and a null one becomes a
            // zero handle. Nothing is returned, so any result is observed through that object.
            Djinee.Widening3DAlignment_AddMainStations_Discretization(instance, threadLocal_discretization);
            GC.KeepAlive(this);
            if (discretization != null) GC.KeepAlive(discretization);
        }

        /// <inheritdoc/>
        public Discretization GetMainStations()
        {
            // Returns a new Discretization wrapper for the handle the native side supplies. Zero
            // gives null, and the release flag decides whether the raw handle is released here.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_GetMainStations(instance);
            Discretization threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = Discretization.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.Discretization_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void RefineDiscretization(Discretization discretization, double siteDeviation, double verticalDeviation)
        {
            IntPtr threadLocal_discretization = discretization != null ? discretization.instance : IntPtr.Zero;
            // Operates on the caller's Discretization through its handle, passing the two
            // deviation values as given. There is no return value.
            Djinee.Widening3DAlignment_RefineDiscretization_Discretization_Float64_Float64(instance, threadLocal_discretization, siteDeviation, verticalDeviation);
            GC.KeepAlive(this);
            if (discretization != null) GC.KeepAlive(discretization);
        }

        /// <inheritdoc/>
        public double EvaluateHeight(double station)
        {
            // The height queries take a station and return the native double directly.
            // DeriveHeight adds the byte r, passed through unchanged.
            double threadLocal_return_ = Djinee.Widening3DAlignment_EvaluateHeight_Float64(instance, station);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double DeriveHeight(double station, byte r)
        {
            double threadLocal_return_ = Djinee.Widening3DAlignment_DeriveHeight_Float64_UInt8(instance, station, r);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetCurvature1D(double station)
        {
            // A one-dimensional curvature query at station, with the same direct return and
            // KeepAlive pattern as the height methods.
            double threadLocal_return_ = Djinee.Widening3DAlignment_GetCurvature1D_Float64(instance, station);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public GradientePolyline TryCreateGradientePolyline(double startStation, double endStation, double newStartStation)
        {
            // All three stations are forwarded unchanged. A zero handle yields null; otherwise the
            // polyline is wrapped through its factory with the usual release rule.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance, startStation, endStation, newStartStation);
            GradientePolyline threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = GradientePolyline.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.GradientePolyline_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_IAlignment()
        {
            // The IsType and AsType pairs expose this object under its other interfaces. Each
            // AsType calls a cast entry point and returns null when that cast gives a zero handle.
            bool threadLocal_return_ = Djinee.Widening3DAlignment_IsType_IAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public IAlignment AsType_IAlignment()
        {
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_AsType_IAlignment(instance);
            IAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = IAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                // The release uses the IAlignment entry point because the handle was wrapped as an
                // IAlignment, so the release call always matches the wrapper type.
                if (threadLocal_release) Djinee.IAlignment_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_IHorizontalAlignment()
        {
            bool threadLocal_return_ = Djinee.Widening3DAlignment_IsType_IHorizontalAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public IHorizontalAlignment AsType_IHorizontalAlignment()
        {
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_AsType_IHorizontalAlignment(instance);
            IHorizontalAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = IHorizontalAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.IHorizontalAlignment_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_IVerticalAlignment()
        {
            bool threadLocal_return_ = Djinee.Widening3DAlignment_IsType_IVerticalAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public IVerticalAlignment AsType_IVerticalAlignment()
        {
            // The vertical view is obtained through its own cast entry point and wrapped through
            // IVerticalAlignment's factory, with the same null and release handling as the other
            // views.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_AsType_IVerticalAlignment(instance);
            IVerticalAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = IVerticalAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.IVerticalAlignment_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_ISpatialAlignment()
        {
            bool threadLocal_return_ = Djinee.Widening3DAlignment_IsType_ISpatialAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public ISpatialAlignment AsType_ISpatialAlignment()
        {
            // Returns this object viewed as an ISpatialAlignment. This is different from
            // TryGetReference, which returns the separately stored reference alignment.
            IntPtr threadLocal_native = Djinee.Widening3DAlignment_AsType_ISpatialAlignment(instance);
            ISpatialAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = ISpatialAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.ISpatialAlignment_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public class Widening3DAlignmentFactory : DjineeFactory<Widening3DAlignment>
        {
            /// <inheritdoc/>
            public Widening3DAlignment Get()
            {
                // Creates an empty native instance with no arguments. A zero handle gives null,
                // and a non-zero one is wrapped through the outer Factory.Get.
                IntPtr threadLocal_native = Djinee.Widening3DAlignment_Factory_Get();
                Widening3DAlignment threadLocal_return_ = null;
                if (IntPtr.Zero != threadLocal_native)
                {
                    threadLocal_return_ = Widening3DAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                    if (threadLocal_release) Djinee.Widening3DAlignment_Release(threadLocal_native);
                }
                return threadLocal_return_;
            }

            /// <inheritdoc/>
            public Widening3DAlignment Get(ISpatialAlignment reference, double crossDistance, double heightDelta)
            {
                // A null reference becomes a zero handle. crossDistance and heightDelta are passed
                // unchanged to the native constructor.
                IntPtr threadLocal_reference = reference != null ? reference.instance : IntPtr.Zero;
                IntPtr threadLocal_native = Djinee.Widening3DAlignment_Factory_Get_ISpatialAlignment_Float64_Float64(threadLocal_reference, crossDistance, heightDelta);
                Widening3DAlignment threadLocal_return_ = null;
                if (IntPtr.Zero != threadLocal_native)
                {
                    threadLocal_return_ = Widening3DAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                    if (threadLocal_release) Djinee.Widening3DAlignment_Release(threadLocal_native);
                }
                // The reference is kept alive until after creation because only its handle was
                // passed to the native constructor.
                if (reference != null) GC.KeepAlive(reference);
                return threadLocal_return_;
            }

            /// <summary>
            /// Wraps a non-zero handle in a new managed object. A zero handle is an assertion
            /// failure rather than a null result, so callers filter zero beforehand, as both Get
            /// overloads do.
            /// </summary>
            internal override Widening3DAlignment CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Widening3DAlignment(native);
            }
        }
    }

    /// <summary>
    /// Internal fields and methods for <see cref="Widening3DAlignment"/>.
    /// </summary>
    public partial class Widening3DAlignment
    {
        // A singleton instance for the factory class
        //
        static private Widening3DAlignmentFactory factoryInstance = null;

        // Thread safety
        //
        static private ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        // The native pointer for the C# interop layer for the Djinni interfaces
        //
        internal IntPtr instance = IntPtr.Zero;

        // Constructor for the object from the native pointer
        //
        internal Widening3DAlignment(IntPtr native)
        {
            // The constructor asserts a non-zero handle and stores it. The object then holds that
            // handle until the finalizer releases it.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        // Destructor for the object from the native pointer
        //
        ~Widening3DAlignment()
        {
            // Releases the handle once and zeroes instance, so a handle that is already zero is
            // skipped. This is why each method keeps this reachable until its native call has
            // completed.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Widening3DAlignment_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Provides access to the singleton instance for the factory class.
        /// </summary>
        public static Widening3DAlignmentFactory Factory
        {
            get
            {
                // The unlocked read gives a fast path, so once the factory exists, the lock is
                // never taken again.
                Widening3DAlignmentFactory threadLocal_factoryInstance = factoryInstance;
                if (null == threadLocal_factoryInstance)
                {
                    // The field is checked a second time inside the write lock so that two threads
                    // racing on first use create only one factory. The thread that enters second
                    // finds the field set and uses that instance.
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new Widening3DAlignmentFactory();
                    }
                    // The local is refreshed from the field while the lock is still held, so the
                    // value returned is the single stored factory even when another thread created
                    // it.
                    threadLocal_factoryInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return threadLocal_factoryInstance;
            }
        }
    }
}
