/*
 * Wraps a native combined alignment held as an IntPtr handle. Its methods evaluate positions,
 * derivatives, heights and curvatures at a station, project points, build bounding boxes and
 * create partial curves and discretizations. The nested factory builds one from an id alone, from
 * an id with optional curve, external stations and gradient polyline, or from an id and a route
 * item, and each null optional argument is sent as a zero handle. Evaluation methods hand native
 * code a freshly created point or vector to fill. The TryCreate methods return null when native
 * code produces nothing. Each instance method ends with GC.KeepAlive on this wrapper and on its
 * object arguments, so the finalizer cannot release a handle during the native call.
 */
namespace BradaTo.SDK
{
    using System;
    using System.Threading;


    public class CombinedAlignment 
    {
        private static CombinedAlignmentFactory factoryInstance = null;

        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();


        public class CombinedAlignmentFactory : DjineeFactory<CombinedAlignment>
        {
            public CombinedAlignment Get(Guid id)
            {
                // id is dereferenced without a null check, so it must not be null.
                var native_id = id.instance;
                var native = Djinee.CombinedAlignment_Factory_Get_Guid(native_id);
                // A zero handle yields null; otherwise the shared factory maps the handle to a
                // wrapper, and when it sets release, the handle just returned is released here.
                bool release = false; var r = (IntPtr.Zero == native) ? null : CombinedAlignment.Factory.Get(out release, native); if (release) Djinee.CombinedAlignment_Release(native);
                GC.KeepAlive(id);
                return r;
            }

            public CombinedAlignment Get(Guid id, Curve2D optCurve, ExternalStationContainer optExternalStations, GradientePolyline optGradiente)
            {
                var native_id = id.instance;
                // Each optional argument may be null and then reaches native code as a zero
                // handle; only id has no such null handling.
                var native_optCurve = optCurve?.instance ?? IntPtr.Zero;
                var native_optExternalStations = optExternalStations?.instance ?? IntPtr.Zero;
                var native_optGradiente = optGradiente?.instance ?? IntPtr.Zero;
                var native = Djinee.CombinedAlignment_Factory_Get_Guid_Curve2D_ExternalStationContainer_GradientePolyline(native_id, native_optCurve, native_optExternalStations, native_optGradiente);
                bool release = false; var r = (IntPtr.Zero == native) ? null : CombinedAlignment.Factory.Get(out release, native); if (release) Djinee.CombinedAlignment_Release(native);
                // All four arguments are kept reachable until the native constructor call has
                // returned.
                GC.KeepAlive(id);
                GC.KeepAlive(optCurve);
                GC.KeepAlive(optExternalStations);
                GC.KeepAlive(optGradiente);
                return r;
            }

            public CombinedAlignment Get(Guid id, RouteItem routeItem)
            {
                var native_id = id.instance;
                // routeItem may be null and is then sent as a zero handle; a zero result handle
                // makes the method return null.
                var native_routeItem = routeItem?.instance ?? IntPtr.Zero;
                var native = Djinee.CombinedAlignment_Factory_Get_Guid_RouteItem(native_id, native_routeItem);
                bool release = false; var r = (IntPtr.Zero == native) ? null : CombinedAlignment.Factory.Get(out release, native); if (release) Djinee.CombinedAlignment_Release(native);
                GC.KeepAlive(id);
                GC.KeepAlive(routeItem);
                return r;
            }

            internal override CombinedAlignment CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CombinedAlignment(native);
            }
        }


        public static CombinedAlignmentFactory Factory
        {
            get
            {
                // Double-checked creation: the unlocked read serves the common case, and the
                // repeated check under the write lock means two threads that both saw null still
                // share one factory.
                var ret = factoryInstance;
                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new CombinedAlignmentFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }
                return ret;
            }
        }


        /// <summary>
        /// Native handle owned by this wrapper; it is cleared only by the finalizer after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;


        internal CombinedAlignment(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }


        ~CombinedAlignment()
        {
            // Releases the handle at most once, because instance is set to zero right after the
            // release call.
            if (IntPtr.Zero != instance)
            {
                Djinee.CombinedAlignment_Release(instance);
                instance = IntPtr.Zero;
            }
        }


        public ExternalStationContainer TryGetExternalStations()
        {
            // Returns null when native code hands back no external station container.
            var native = Djinee.CombinedAlignment_TryGetExternalStations(instance);
            bool release = false; var r = (IntPtr.Zero == native) ? null : ExternalStationContainer.Factory.Get(out release, native); if (release) Djinee.ExternalStationContainer_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public void Transform(Transformer transformer)
        {
            // transformer may be null and is then sent as a zero handle; the method returns
            // nothing, so any change happens in the native object behind this wrapper.
            var native_transformer = transformer?.instance ?? IntPtr.Zero;
            Djinee.CombinedAlignment_Transform_Transformer(instance, native_transformer);
            GC.KeepAlive(this);
            GC.KeepAlive(transformer);
        }


        public BBox3D CreateBBox3D()
        {
            var native = Djinee.CombinedAlignment_CreateBBox3D(instance);
            // Wraps the handle directly rather than through a factory, so each call gives a new
            // BBox3D object, or null for a zero handle.
            var r = (IntPtr.Zero != native) ? new BBox3D(native) : null;
            GC.KeepAlive(this);
            return r;
        }


        public void Evaluate3D(out PointD3 aimPosition, double station)
        {
            // aimPosition is always a new PointD3 from the factory. Its handle is passed by
            // reference so the native evaluation at station can write the position into it, and
            // the caller receives that same wrapper.
            aimPosition = PointD3.Factory.Get();
            var native_aimPosition = aimPosition.instance;
            Djinee.CombinedAlignment_Evaluate3D_PointD3_Float64(instance, ref native_aimPosition, station);
            GC.KeepAlive(this);
            // Keeps the output point reachable until native code has finished writing into it.
            GC.KeepAlive(aimPosition);
        }


        public void EvaluateCross3D(out PointD3 aim, double station, double tValue, double zValue)
        {
            // Same output pattern as Evaluate3D, with tValue and zValue passed to native code
            // along with station.
            aim = PointD3.Factory.Get();
            var native_aim = aim.instance;
            Djinee.CombinedAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64(instance, ref native_aim, station, tValue, zValue);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }


        public void Derive3D(out VectorD3 aim, double station, byte r)
        {
            // A new VectorD3 is created for the result, and r is passed to native code unchanged
            // as a byte.
            aim = VectorD3.Factory.Get();
            var native_aim = aim.instance;
            Djinee.CombinedAlignment_Derive3D_VectorD3_Float64_UInt8(instance, ref native_aim, station, r);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }


        public double GetLongitudinalIncline(double station)
        {
            // The station is passed unchanged, and the native result is returned as is.
            var r = Djinee.CombinedAlignment_GetLongitudinalIncline_Float64(instance, station);
            GC.KeepAlive(this);
            return r;
        }


        public double GetLength3D()
        {
            // Read from native code on every call; nothing is cached in this wrapper.
            var r = Djinee.CombinedAlignment_GetLength3D(instance);
            GC.KeepAlive(this);
            return r;
        }


        public BBox2D CreateBBox2D()
        {
            var native = Djinee.CombinedAlignment_CreateBBox2D(instance);
            // Like CreateBBox3D, this wraps the handle directly and returns a new BBox2D on each
            // call, or null for a zero handle.
            var r = (IntPtr.Zero != native) ? new BBox2D(native) : null;
            GC.KeepAlive(this);
            return r;
        }


        public void Evaluate2D(out PointD2 aim, double s)
        {
            // Same output pattern as Evaluate3D, but with a new PointD2 and the station given as
            // s.
            aim = PointD2.Factory.Get();
            var native_aim = aim.instance;
            Djinee.CombinedAlignment_Evaluate2D_PointD2_Float64(instance, ref native_aim, s);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }


        public void EvaluateCross2D(out PointD2 aim, double station, double tValue)
        {
            // A new PointD2 receives the 2D cross-section point for station and tValue.
            aim = PointD2.Factory.Get();
            var native_aim = aim.instance;
            Djinee.CombinedAlignment_EvaluateCross2D_PointD2_Float64_Float64(instance, ref native_aim, station, tValue);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }


        public void Derive2D(out VectorD2 aim, double s, byte r)
        {
            // A new VectorD2 receives the result for s, and r is passed through unchanged as a
            // byte.
            aim = VectorD2.Factory.Get();
            var native_aim = aim.instance;
            Djinee.CombinedAlignment_Derive2D_VectorD2_Float64_UInt8(instance, ref native_aim, s, r);
            GC.KeepAlive(this);
            GC.KeepAlive(aim);
        }


        public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal)
        {
            // aimTValue and aimStation are both input and output: their values are copied into
            // locals and passed to native code by reference.
            double native_aimTValue = aimTValue;
            double native_aimStation = aimStation;
            // point is dereferenced without a null check, so a null point throws
            // NullReferenceException before the native call.
            var native_point = point.instance;
            var r = Djinee.CombinedAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref native_aimTValue, ref native_aimStation, native_point, orthogonal);
            GC.KeepAlive(this);
            // The copy-back runs whatever the native call returned, so after a false result the
            // caller still sees the values native code left in the locals.
            aimTValue = native_aimTValue;
            aimStation = native_aimStation;
            GC.KeepAlive(point);
            return r;
        }


        public double GetCurvature2D(double station)
        {
            // The station is passed unchanged, and the native result is returned as is.
            var r = Djinee.CombinedAlignment_GetCurvature2D_Float64(instance, station);
            GC.KeepAlive(this);
            return r;
        }


        public Curve2D TryCreateCurve2D(ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator)
        {
            // aimWasApproximated is round-tripped through a local like the doubles in
            // TryProjectToCrossSection, and is copied back even when no curve is created.
            bool native_aimWasApproximated = aimWasApproximated;
            // A null approximator is sent as a zero handle.
            var native_approximator = approximator?.instance ?? IntPtr.Zero;
            var native = Djinee.CombinedAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator(instance, ref native_aimWasApproximated, startStation, endStation, newStartStation, native_approximator);
            // A zero handle from native code makes the result null; otherwise it is wrapped
            // through Curve2D.Factory with the usual release check.
            bool release = false; var r = (IntPtr.Zero == native) ? null : Curve2D.Factory.Get(out release, native); if (release) Djinee.Curve2D_Release(native);
            GC.KeepAlive(this);
            aimWasApproximated = native_aimWasApproximated;
            GC.KeepAlive(approximator);
            return r;
        }


        public bool IsValid()
        {
            // Validity is decided by native code; this wrapper adds no checks of its own.
            var r = Djinee.CombinedAlignment_IsValid(instance);
            GC.KeepAlive(this);
            return r;
        }


        public double GetStartStation()
        {
            // Read from native code on each call.
            var r = Djinee.CombinedAlignment_GetStartStation(instance);
            GC.KeepAlive(this);
            return r;
        }


        public double GetEndStation()
        {
            var r = Djinee.CombinedAlignment_GetEndStation(instance);
            GC.KeepAlive(this);
            return r;
        }


        public Discretization TryCreateDiscretization(double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize)
        {
            // All five values go to native code unchanged; the result is null when native code
            // returns a zero handle.
            var native = Djinee.CombinedAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64(instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize);
            bool release = false; var r = (IntPtr.Zero == native) ? null : Discretization.Factory.Get(out release, native); if (release) Djinee.Discretization_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public void AddMainStations(Discretization discretization)
        {
            // Works on the given Discretization through its handle and returns nothing; a null
            // discretization is sent as a zero handle.
            var native_discretization = discretization?.instance ?? IntPtr.Zero;
            Djinee.CombinedAlignment_AddMainStations_Discretization(instance, native_discretization);
            GC.KeepAlive(this);
            GC.KeepAlive(discretization);
        }


        public Discretization GetMainStations()
        {
            var native = Djinee.CombinedAlignment_GetMainStations(instance);
            // Returns a Discretization wrapper through its factory, or null when native code
            // returns a zero handle.
            bool release = false; var r = (IntPtr.Zero == native) ? null : Discretization.Factory.Get(out release, native); if (release) Djinee.Discretization_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public void RefineDiscretization(Discretization discretization, double siteDeviation, double verticalDeviation)
        {
            var native_discretization = discretization?.instance ?? IntPtr.Zero;
            // The discretization passed in is handed to native code together with the two
            // deviation values; null is sent as a zero handle.
            Djinee.CombinedAlignment_RefineDiscretization_Discretization_Float64_Float64(instance, native_discretization, siteDeviation, verticalDeviation);
            GC.KeepAlive(this);
            GC.KeepAlive(discretization);
        }


        public double EvaluateHeight(double station)
        {
            // The station is passed unchanged, and the native result is returned as is.
            var r = Djinee.CombinedAlignment_EvaluateHeight_Float64(instance, station);
            GC.KeepAlive(this);
            return r;
        }


        public double DeriveHeight(double station, byte r)
        {
            // The local is named result because r is already taken by the parameter.
            var result = Djinee.CombinedAlignment_DeriveHeight_Float64_UInt8(instance, station, r);
            GC.KeepAlive(this);
            return result;
        }


        public double GetCurvature1D(double station)
        {
            // The station is passed unchanged, and the native result is returned as is.
            var r = Djinee.CombinedAlignment_GetCurvature1D_Float64(instance, station);
            GC.KeepAlive(this);
            return r;
        }


        public GradientePolyline TryCreateGradientePolyline(double startStation, double endStation, double newStartStation)
        {
            // Takes the same three station arguments as TryCreateCurve2D but no approximator and
            // no flag; the result is null when native code creates no polyline.
            var native = Djinee.CombinedAlignment_TryCreateGradientePolyline_Float64_Float64_Float64(instance, startStation, endStation, newStartStation);
            bool release = false; var r = (IntPtr.Zero == native) ? null : GradientePolyline.Factory.Get(out release, native); if (release) Djinee.GradientePolyline_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_IAlignment()
        {
            // Each IsType_ method asks native code whether this object can be viewed as the named
            // interface; the matching AsType_ method returns that view or null.
            var r = Djinee.CombinedAlignment_IsType_IAlignment(instance);
            GC.KeepAlive(this);
            return r;
        }


        public IAlignment AsType_IAlignment()
        {
            var native = Djinee.CombinedAlignment_AsType_IAlignment(instance);
            // A zero handle from the native cast gives null; otherwise the interface's own factory
            // supplies the wrapper, and the handle is released when the factory sets release.
            bool release = false; var r = (IntPtr.Zero == native) ? null : IAlignment.Factory.Get(out release, native); if (release) Djinee.IAlignment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_IHorizontalAlignment()
        {
            var r = Djinee.CombinedAlignment_IsType_IHorizontalAlignment(instance);
            GC.KeepAlive(this);
            return r;
        }


        public IHorizontalAlignment AsType_IHorizontalAlignment()
        {
            var native = Djinee.CombinedAlignment_AsType_IHorizontalAlignment(instance);
            // Returns null for a zero handle, so IsType_IHorizontalAlignment can be checked first.
            bool release = false; var r = (IntPtr.Zero == native) ? null : IHorizontalAlignment.Factory.Get(out release, native); if (release) Djinee.IHorizontalAlignment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_IVerticalAlignment()
        {
            var r = Djinee.CombinedAlignment_IsType_IVerticalAlignment(instance);
            GC.KeepAlive(this);
            return r;
        }


        public IVerticalAlignment AsType_IVerticalAlignment()
        {
            var native = Djinee.CombinedAlignment_AsType_IVerticalAlignment(instance);
            // Returns null for a zero handle, so IsType_IVerticalAlignment can be checked first.
            bool release = false; var r = (IntPtr.Zero == native) ? null : IVerticalAlignment.Factory.Get(out release, native); if (release) Djinee.IVerticalAlignment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_ISpatialAlignment()
        {
            var r = Djinee.CombinedAlignment_IsType_ISpatialAlignment(instance);
            GC.KeepAlive(this);
            return r;
        }


        public ISpatialAlignment AsType_ISpatialAlignment()
        {
            var native = Djinee.CombinedAlignment_AsType_ISpatialAlignment(instance);
            // Returns null for a zero handle; otherwise ISpatialAlignment.Factory wraps the handle
            // with the same release check.
            bool release = false; var r = (IntPtr.Zero == native) ? null : ISpatialAlignment.Factory.Get(out release, native); if (release) Djinee.ISpatialAlignment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


    }
}
