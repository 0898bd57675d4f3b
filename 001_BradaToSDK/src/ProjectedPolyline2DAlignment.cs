/*
 * Wraps a native ProjectedPolyline2DAlignment, built from a 2D polyline, an optional elevation
 * model and an array of doubles named discreteGradientStations. Each method forwards the handle
 * `instance` to a Djinee entry point and turns the result into a value, a new wrapper, or null for
 * a zero handle. GC.KeepAlive follows each call so the object and any handles passed in cannot be
 * finalized mid-call. Handles obtained through another type's Factory.Get are released at once
 * when that factory sets owner0. The class exposes the same query and conversion surface as the
 * other alignment wrappers, plus a conversion to DiscreteAlignment.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Instances are created only from non-zero handles, through Factory.Get or from other
    /// wrappers, since the constructor is internal.
    /// </summary>
    public class ProjectedPolyline2DAlignment
    {
        /// <summary>
        /// Each call builds a fresh ObjectID with new, so two calls return distinct managed objects
        /// even for the same native id; null means the native side returned no handle.
        /// </summary>
        public ObjectID GetObjectID()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetObjectID( instance );
            var aim = (System.IntPtr.Zero != native) ? new ObjectID( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Wrapped directly like GetObjectID, with no ownership check and null for a zero handle.
        /// </summary>
        public Guid GetGuid()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetGuid( instance );
            var aim = (System.IntPtr.Zero != native) ? new Guid( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// As with CreateBBox2D further down, the box is wrapped with new and null signals that no
        /// box came back.
        /// </summary>
        public BBox3D CreateBBox3D()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_CreateBBox3D( instance );
            var aim = (System.IntPtr.Zero != native) ? new BBox3D( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// aimPosition is assigned from PointD3.Factory.Get before the native call, so it is never
        /// null on return. Its handle, not the managed object, is what the native evaluation
        /// receives.
        /// </summary>
        public void Evaluate3D( out PointD3 aimPosition, double station )
        {
            aimPosition = PointD3.Factory.Get();
            var arg0Native = aimPosition.instance;
            Djinee.ProjectedPolyline2DAlignment_Evaluate3D_PointD3_Float64( instance, ref arg0Native, station );
            GC.KeepAlive( this );
            // The caller holds aimPosition, but keeping it alive here makes the method correct
            // even if the caller discards the result immediately.
            GC.KeepAlive( aimPosition );
        }

        /// <summary>
        /// station, tValue and zValue reach the native call unchanged; any range rule lives on the
        /// native side.
        /// </summary>
        public void EvaluateCross3D( out PointD3 aim, double station, double tValue, double zValue )
        {
            aim = PointD3.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.ProjectedPolyline2DAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64( instance, ref arg0Native, station, tValue, zValue );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// The byte type of r caps it at 255 before it ever reaches native code.
        /// </summary>
        public void Derive3D( out VectorD3 aim, double station, byte r )
        {
            aim = VectorD3.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.ProjectedPolyline2DAlignment_Derive3D_VectorD3_Float64_UInt8( instance, ref arg0Native, station, r );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// Returns the native double directly; nothing in managed code clamps station to the start
        /// and end stations.
        /// </summary>
        public double GetLongitudinalIncline( double station )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetLongitudinalIncline_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// A whole-object query with no arguments besides the handle.
        /// </summary>
        public double GetLength3D()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetLength3D( instance );
            GC.KeepAlive( this );
            return native;
        }

        public BBox2D CreateBBox2D()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_CreateBBox2D( instance );
            var aim = (System.IntPtr.Zero != native) ? new BBox2D( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// The 2D counterpart of Evaluate3D; the station parameter is named s here.
        /// </summary>
        public void Evaluate2D( out PointD2 aim, double s )
        {
            aim = PointD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.ProjectedPolyline2DAlignment_Evaluate2D_PointD2_Float64( instance, ref arg0Native, s );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        public void EvaluateCross2D( out PointD2 aim, double station, double tValue )
        {
            aim = PointD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.ProjectedPolyline2DAlignment_EvaluateCross2D_PointD2_Float64_Float64( instance, ref arg0Native, station, tValue );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// Uses the same byte-sized r as Derive3D.
        /// </summary>
        public void Derive2D( out VectorD2 aim, double s, byte r )
        {
            aim = VectorD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.ProjectedPolyline2DAlignment_Derive2D_VectorD2_Float64_UInt8( instance, ref arg0Native, s, r );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// For example, with aimTValue 0 and aimStation 0 the native side receives both zeros as
        /// starting values. Whatever it stores is copied back to the caller after the call, even
        /// when it returns false.
        /// </summary>
        public bool TryProjectToCrossSection( ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal )
        {
            var arg0Native = aimTValue;
            var arg1Native = aimStation;
            // point.instance is read without a null check, so a null point throws before the
            // native call.
            var arg2Native = point.instance;
            var native = Djinee.ProjectedPolyline2DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool( instance, ref arg0Native, ref arg1Native, arg2Native, orthogonal );
            GC.KeepAlive( this );
            aimTValue = arg0Native;
            aimStation = arg1Native;
            GC.KeepAlive( point );
            return native;
        }

        public double GetCurvature2D( double station )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetCurvature2D_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// Both outputs must be checked: the result may be null, while aimWasApproximated is always
        /// written back from the local copy.
        /// </summary>
        public Curve2D TryCreateCurve2D( ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator )
        {
            var arg0Native = aimWasApproximated;
            var arg4Native = (null != approximator) ? approximator.instance : System.IntPtr.Zero;
            var native = Djinee.ProjectedPolyline2DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator( instance, ref arg0Native, startStation, endStation, newStartStation, arg4Native );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Curve2D.Factory.Get( out owner0, native ) : null;
            // Releasing here only drops the reference this call returned; the Curve2D wrapper from
            // the factory is still returned.
            if( owner0 ) Djinee.Curve2D_Release( native );
            GC.KeepAlive( this );
            aimWasApproximated = arg0Native;
            // approximator is optional, so it is kept alive only when it supplied a handle.
            if( null != approximator ) GC.KeepAlive( approximator );
            return aim;
        }

        /// <summary>
        /// A plain pass-through of the native flag.
        /// </summary>
        public bool IsValid()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsValid( instance );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// Together with GetEndStation, this gives the station range the other station-based
        /// methods are asked about.
        /// </summary>
        public double GetStartStation()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetStartStation( instance );
            GC.KeepAlive( this );
            return native;
        }

        public double GetEndStation()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetEndStation( instance );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// Null is returned when the native side produces no handle, so the result must be checked
        /// before use.
        /// </summary>
        public Discretization TryCreateDiscretization( double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64( instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Discretization.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.Discretization_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Accepts null and forwards IntPtr.Zero rather than throwing.
        /// </summary>
        public void AddMainStations( Discretization discretization )
        {
            var arg0Native = (null != discretization) ? discretization.instance : System.IntPtr.Zero;
            Djinee.ProjectedPolyline2DAlignment_AddMainStations_Discretization( instance, arg0Native );
            GC.KeepAlive( this );
            if( null != discretization ) GC.KeepAlive( discretization );
        }

        /// <summary>
        /// Resolved through Discretization.Factory with the same owner0 handling as
        /// TryCreateDiscretization.
        /// </summary>
        public Discretization GetMainStations()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetMainStations( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Discretization.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.Discretization_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Void method: its effect is on native objects, reached here through the discretization's
        /// handle or IntPtr.Zero for null.
        /// </summary>
        public void RefineDiscretization( Discretization discretization, double siteDeviation, double verticalDeviation )
        {
            var arg0Native = (null != discretization) ? discretization.instance : System.IntPtr.Zero;
            Djinee.ProjectedPolyline2DAlignment_RefineDiscretization_Discretization_Float64_Float64( instance, arg0Native, siteDeviation, verticalDeviation );
            GC.KeepAlive( this );
            if( null != discretization ) GC.KeepAlive( discretization );
        }

        /// <summary>
        /// EvaluateHeight, DeriveHeight and GetCurvature1D all take a station and return a raw
        /// native double.
        /// </summary>
        public double EvaluateHeight( double station )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_EvaluateHeight_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        public double DeriveHeight( double station, byte r )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_DeriveHeight_Float64_UInt8( instance, station, r );
            GC.KeepAlive( this );
            return native;
        }

        public double GetCurvature1D( double station )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_GetCurvature1D_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// Returns null on a zero handle; newStartStation is forwarded alongside the range.
        /// </summary>
        public GradientePolyline TryCreateGradientePolyline( double startStation, double endStation, double newStartStation )
        {
            var native = Djinee.ProjectedPolyline2DAlignment_TryCreateGradientePolyline_Float64_Float64_Float64( instance, startStation, endStation, newStartStation );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? GradientePolyline.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.GradientePolyline_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// IsType_ queries and AsType_ conversions come in pairs; each conversion uses its own
        /// type's factory and release function.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_CompProperties( instance );
            GC.KeepAlive( this );
            return native;
        }

        public CompProperties AsType_CompProperties()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_CompProperties( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? CompProperties.Factory.Get( out owner0, native ) : null;
            // If this line is copied for another type, the release call must be renamed with the
            // factory, or a reference of the wrong type would be released.
            if( owner0 ) Djinee.CompProperties_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_DomainObject()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_DomainObject( instance );
            GC.KeepAlive( this );
            return native;
        }

        public DomainObject AsType_DomainObject()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_DomainObject( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? DomainObject.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.DomainObject_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_IAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IAlignment AsType_IAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_IAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IHorizontalAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_IHorizontalAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IHorizontalAlignment AsType_IHorizontalAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_IHorizontalAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IHorizontalAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IHorizontalAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IVerticalAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_IVerticalAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IVerticalAlignment AsType_IVerticalAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_IVerticalAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IVerticalAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IVerticalAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_ISpatialAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_ISpatialAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public ISpatialAlignment AsType_ISpatialAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_ISpatialAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? ISpatialAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.ISpatialAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// This pair is the one conversion in this class beyond those shared with
        /// BBSplineAlignment.
        /// </summary>
        public bool IsType_DiscreteAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_IsType_DiscreteAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public DiscreteAlignment AsType_DiscreteAlignment()
        {
            var native = Djinee.ProjectedPolyline2DAlignment_AsType_DiscreteAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? DiscreteAlignment.Factory.Get( out owner0, native ) : null;
            // Follows the same ownership rule as the other AsType_ methods, using
            // DiscreteAlignment_Release.
            if( owner0 ) Djinee.DiscreteAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public class ProjectedPolyline2DAlignmentFactory : DjineeFactory<ProjectedPolyline2DAlignment>
        {
            /// <summary>
            /// Asserts a non-zero handle, so zero handles must be filtered out before they reach
            /// this hook.
            /// </summary>
            internal override ProjectedPolyline2DAlignment CreateManaged( System.IntPtr native )
            {
                ILog.Assert( System.IntPtr.Zero != native );
                return new ProjectedPolyline2DAlignment( native );
            }

            /// <summary>
            /// polyline and discreteGradientStations are dereferenced without checks and must be
            /// non-null. elevationModel is optional and sent as IntPtr.Zero when null. A zero
            /// result handle gives null instead of a wrapper.
            /// </summary>
            public ProjectedPolyline2DAlignment Get( Polyline2D polyline, ElevationModel elevationModel, Array_Float64 discreteGradientStations )
            {
                var arg0Native = polyline.instance;
                var arg1Native = (null != elevationModel) ? elevationModel.instance : System.IntPtr.Zero;
                var arg2Native = discreteGradientStations.instance;
                var native = Djinee.ProjectedPolyline2DAlignment_Factory_Get_Polyline2D_ElevationModel_Array_Float64( arg0Native, arg1Native, arg2Native );
                bool owner0 = false;
                var aim = (System.IntPtr.Zero != native) ? ProjectedPolyline2DAlignment.Factory.Get( out owner0, native ) : null;
                if( owner0 ) Djinee.ProjectedPolyline2DAlignment_Release( native );
                // All inputs stay alive until native construction has returned; elevationModel
                // only when one was given.
                GC.KeepAlive( polyline );
                if( null != elevationModel ) GC.KeepAlive( elevationModel );
                GC.KeepAlive( discreteGradientStations );
                return aim;
            }

        }

        /// <summary>
        /// Double-checked lazy creation: the unlocked read handles later calls, and the re-check
        /// under the write lock means concurrent first callers all receive the same factory.
        /// </summary>
        public static ProjectedPolyline2DAlignmentFactory Factory
        {
            get
            {
                var instance = factoryInstance;

                if( null == instance )
                {
                    locker.EnterWriteLock();
                    if( null == factoryInstance ) factoryInstance = new ProjectedPolyline2DAlignmentFactory();
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }

                return instance;
            }
        }

        /// <summary>
        /// Zero means no native object is held; the finalizer sets it back to zero after releasing.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal ProjectedPolyline2DAlignment( System.IntPtr native )
        {
            ILog.Assert( System.IntPtr.Zero != native );
            instance = native;
        }

        /// <summary>
        /// Runs on the finalizer thread; the zero check prevents a second release of the same
        /// handle.
        /// </summary>
        ~ProjectedPolyline2DAlignment()
        {
            if( System.IntPtr.Zero != instance )
            {
                Djinee.ProjectedPolyline2DAlignment_Release( instance );
                instance = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Per-class statics, so this factory is separate from the other alignment classes'
        /// factories.
        /// </summary>
        static ProjectedPolyline2DAlignmentFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    }
} // namespace BradaTo.SDK
