/*
 * Wraps a native alignment object that is reached through the handle in instance. Each managed
 * call is forwarded to a matching Djinee entry point, and any returned handle is turned back into
 * a managed wrapper. A zero handle becomes null. A non-zero handle is wrapped either directly with
 * new or through the target type's Factory.Get, which also reports whether the raw handle must be
 * released here. Each call ends with GC.KeepAlive on this and on any wrapper argument, so the
 * finalizer that releases a handle cannot run while native code still uses it. The nested factory
 * builds new native alignments, and the static Factory property lazily creates one shared factory
 * instance under a write lock.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Implementations of methods and subclasses for <see cref="Route2DAlignment"/>.
    /// </summary>

    public partial class Route2DAlignment
    {
        /// <inheritdoc/>
        public Achse TryGetAchse()
        {
            // A zero handle from the native side means there is no axis, and this method returns
            // null for it instead of building a wrapper.
            IntPtr threadLocal_native = Djinee.Route2DAlignment_TryGetAchse(instance);
            Achse threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                // Factory.Get wraps the handle and sets the out flag. When the flag is set, this
                // method releases the raw handle itself right after wrapping it.
                threadLocal_return_ = Achse.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.Achse_Release(threadLocal_native);
            }
            // Keeps this wrapper reachable until the native call has returned. Without it, the
            // finalizer could release instance during the call, once this method no longer touches
            // this.
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void SetAchse(Achse newAchse)
        {
            // A null axis is not rejected. It is passed on to the native call as a zero handle.
            IntPtr threadLocal_newAchse = newAchse != null ? newAchse.instance : IntPtr.Zero;
            Djinee.Route2DAlignment_SetAchse_Achse(instance, threadLocal_newAchse);
            GC.KeepAlive(this);
            // The argument's handle was read before the call, so the argument is kept alive until
            // afterwards to stop its finalizer from releasing that handle mid-call. A null
            // argument needs no such step.
            if (newAchse != null) GC.KeepAlive(newAchse);
        }

        /// <inheritdoc/>
        public ObjectID GetObjectID()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_GetObjectID(instance);
            // The ID is wrapped directly with new instead of through a factory, so no release flag
            // is checked and the new object holds the handle exactly as returned.
            ObjectID threadLocal_return_ = IntPtr.Zero != threadLocal_native ? new ObjectID(threadLocal_native) : null;
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public Guid GetGuid()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_GetGuid(instance);
            Guid threadLocal_return_ = IntPtr.Zero != threadLocal_native ? new Guid(threadLocal_native) : null;
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public BBox2D CreateBBox2D()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_CreateBBox2D(instance);
            // The bounding box follows the same direct wrapping as GetObjectID: a zero handle
            // gives null, and any other handle becomes a new BBox2D.
            BBox2D threadLocal_return_ = IntPtr.Zero != threadLocal_native ? new BBox2D(threadLocal_native) : null;
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public void Evaluate2D(out PointD2 aim, double s)
        {
            // aim is always a new point from PointD2.Factory.Get() and never an object supplied by
            // the caller. The native evaluation receives that point's handle by reference.
            aim = PointD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Route2DAlignment_Evaluate2D_PointD2_Float64(instance, ref threadLocal_aim, s);
            GC.KeepAlive(this);
            // aim is kept alive as well, because only its raw handle went to native code and the
            // point's finalizer could otherwise release it during the call.
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public void EvaluateCross2D(out PointD2 aim, double station, double tValue)
        {
            aim = PointD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Route2DAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance, ref threadLocal_aim, station, tValue);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public void Derive2D(out VectorD2 aim, double s, byte r)
        {
            // Gets a fresh VectorD2 for every call, the same way the evaluate methods get their
            // points. r is forwarded unchanged as a byte.
            aim = VectorD2.Factory.Get();
            IntPtr threadLocal_aim = aim.instance;
            Djinee.Route2DAlignment_Derive2D_VectorD2_Float64_UInt8(instance, ref threadLocal_aim, s, r);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }

        /// <inheritdoc/>
        public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal)
        {
            // Both ref values are copied into locals and passed by reference. They are copied back
            // only after the native call returns, and this happens whether the result is true or
            // false.
            double threadLocal_aimTValue = aimTValue;
            double threadLocal_aimStation = aimStation;
            // point is read without a null check, so a null point throws NullReferenceException
            // before any native code runs.
            IntPtr threadLocal_point = point.instance;
            bool threadLocal_return_ = Djinee.Route2DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref threadLocal_aimTValue, ref threadLocal_aimStation, threadLocal_point, orthogonal);
            GC.KeepAlive(this);
            aimTValue = threadLocal_aimTValue;
            aimStation = threadLocal_aimStation;
            GC.KeepAlive(point);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetCurvature2D(double station)
        {
            double threadLocal_return_ = Djinee.Route2DAlignment_GetCurvature2D_Float64(instance, station);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator)
        {
            // The caller's flag goes in as the starting value, and the native value is written
            // back after the call even when no curve is returned.
            bool threadLocal_aimWasApproximated = aimWasApproximated;
            // approximator is optional. When it is null it travels as a zero handle, and no
            // KeepAlive is done for it afterwards.
            IntPtr threadLocal_approximator = approximator != null ? approximator.instance : IntPtr.Zero;
            IntPtr threadLocal_native = Djinee.Route2DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance, ref threadLocal_aimWasApproximated, startStation, endStation, newStartStation, threadLocal_approximator);
            Curve2D threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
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
            bool threadLocal_return_ = Djinee.Route2DAlignment_IsValid(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetStartStation()
        {
            double threadLocal_return_ = Djinee.Route2DAlignment_GetStartStation(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public double GetEndStation()
        {
            double threadLocal_return_ = Djinee.Route2DAlignment_GetEndStation(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public Discretization TryCreateDiscretization(double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize)
        {
            // All five doubles are forwarded unchanged. A zero handle from the native side yields
            // null, so callers must test the result before using it.
            IntPtr threadLocal_native = Djinee.Route2DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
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
            // The caller's Discretization is handed over by handle, so the native call works on
            // that existing object. A null argument arrives as a zero handle.
            IntPtr threadLocal_discretization = discretization != null ? discretization.instance : IntPtr.Zero;
            Djinee.Route2DAlignment_AddMainStations_Discretization(instance, threadLocal_discretization);
            GC.KeepAlive(this);
            if (discretization != null) GC.KeepAlive(discretization);
        }

        /// <inheritdoc/>
        public Discretization GetMainStations()
        {
            // Returns a new wrapper around whatever handle the native side supplies. When the
            // factory reports so, the handle is released straight after wrapping.
            IntPtr threadLocal_native = Djinee.Route2DAlignment_GetMainStations(instance);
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
            // Like AddMainStations, this works on the caller's existing Discretization through its
            // handle and returns nothing. The two deviation values are forwarded as given.
            Djinee.Route2DAlignment_RefineDiscretization_Discretization_Float64_Float64(instance, threadLocal_discretization, siteDeviation, verticalDeviation);
            GC.KeepAlive(this);
            if (discretization != null) GC.KeepAlive(discretization);
        }

        /// <inheritdoc/>
        public bool IsType_CompProperties()
        {
            // Each IsType method asks the native side whether the object also has the named type.
            // The matching AsType method returns a wrapper for that view, or null when the native
            // cast returns a zero handle.
            bool threadLocal_return_ = Djinee.Route2DAlignment_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public CompProperties AsType_CompProperties()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_AsType_CompProperties(instance);
            CompProperties threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = CompProperties.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.CompProperties_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_DomainObject()
        {
            bool threadLocal_return_ = Djinee.Route2DAlignment_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public DomainObject AsType_DomainObject()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_AsType_DomainObject(instance);
            DomainObject threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = DomainObject.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.DomainObject_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_IAlignment()
        {
            bool threadLocal_return_ = Djinee.Route2DAlignment_IsType_IAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public IAlignment AsType_IAlignment()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_AsType_IAlignment(instance);
            IAlignment threadLocal_return_ = null;
            if (IntPtr.Zero != threadLocal_native)
            {
                threadLocal_return_ = IAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                if (threadLocal_release) Djinee.IAlignment_Release(threadLocal_native);
            }
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public bool IsType_IHorizontalAlignment()
        {
            bool threadLocal_return_ = Djinee.Route2DAlignment_IsType_IHorizontalAlignment(instance);
            GC.KeepAlive(this);
            return threadLocal_return_;
        }

        /// <inheritdoc/>
        public IHorizontalAlignment AsType_IHorizontalAlignment()
        {
            IntPtr threadLocal_native = Djinee.Route2DAlignment_AsType_IHorizontalAlignment(instance);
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
        public class Route2DAlignmentFactory : DjineeFactory<Route2DAlignment>
        {
            /// <inheritdoc/>
            public Route2DAlignment Get()
            {
                // Creates a default native alignment. A zero handle gives null; otherwise the
                // handle goes through the outer Factory.Get with the same release rule that the
                // accessors use.
                IntPtr threadLocal_native = Djinee.Route2DAlignment_Factory_Get();
                Route2DAlignment threadLocal_return_ = null;
                if (IntPtr.Zero != threadLocal_native)
                {
                    threadLocal_return_ = Route2DAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                    if (threadLocal_release) Djinee.Route2DAlignment_Release(threadLocal_native);
                }
                return threadLocal_return_;
            }

            /// <inheritdoc/>
            public Route2DAlignment Get(Achse achse)
            {
                IntPtr threadLocal_achse = achse != null ? achse.instance : IntPtr.Zero;
                // A null axis becomes a zero handle for the native constructor, and a non-null
                // axis is kept alive until creation has finished.
                IntPtr threadLocal_native = Djinee.Route2DAlignment_Factory_Get_Achse(threadLocal_achse);
                Route2DAlignment threadLocal_return_ = null;
                if (IntPtr.Zero != threadLocal_native)
                {
                    threadLocal_return_ = Route2DAlignment.Factory.Get(out bool threadLocal_release, threadLocal_native);
                    if (threadLocal_release) Djinee.Route2DAlignment_Release(threadLocal_native);
                }
                if (achse != null) GC.KeepAlive(achse);
                return threadLocal_return_;
            }

            /// <summary>
            /// Wraps a handle in a new Route2DAlignment. A zero handle is not mapped to null but
            /// trips ILog.Assert, so callers must filter out zero first, as every Get above does.
            /// </summary>
            internal override Route2DAlignment CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Route2DAlignment(native);
            }
        }
    }

    /// <summary>
    /// Internal fields and methods for <see cref="Route2DAlignment"/>.
    /// </summary>
    public partial class Route2DAlignment
    {
        // A singleton instance for the factory class
        //
        static private Route2DAlignmentFactory factoryInstance = null;

        // Thread safety
        //
        static private ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        // The native pointer for the C# interop layer for the Djinni interfaces
        //
        internal IntPtr instance = IntPtr.Zero;

        // Constructor for the object from the native pointer
        //
        internal Route2DAlignment(IntPtr native)
        {
            // The constructor is internal, so code outside this assembly gets instances only from
            // the factory or from other wrappers' results.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        // Destructor for the object from the native pointer
        //
        ~Route2DAlignment()
        {
            // The finalizer releases the native handle and then zeroes instance, so a handle that
            // is already zero is skipped. This finalizer is the reason each method keeps this
            // alive across its native call.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Route2DAlignment_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Provides access to the singleton instance for the factory class.
        /// </summary>
        public static Route2DAlignmentFactory Factory
        {
            get
            {
                // Reads the field into a local first, so that once the factory exists, callers
                // return it without taking the lock.
                Route2DAlignmentFactory threadLocal_factoryInstance = factoryInstance;
                if (null == threadLocal_factoryInstance)
                {
                    // The field is checked again under the write lock because another thread may
                    // have created the factory after the unlocked read. For example, threads A and
                    // B both read null; A enters first and creates the factory; B then enters,
                    // finds it set, and reuses it.
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new Route2DAlignmentFactory();
                    }
                    // The local is refreshed under the lock so the value returned is the factory
                    // stored in the field, whether this thread or another one created it.
                    threadLocal_factoryInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return threadLocal_factoryInstance;
            }
        }
    }
}
