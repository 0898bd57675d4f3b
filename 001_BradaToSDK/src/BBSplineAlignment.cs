/*
 * Wraps a native BBSplineAlignment object behind a managed class whose only state is the raw
 * handle `instance`. Each method passes that handle to a matching Djinee entry point. Returned
 * handles are turned into managed wrappers, or into null when the native side returns IntPtr.Zero.
 * GC.KeepAlive then keeps the finalizer from releasing the handle while native code is still using
 * it. New objects come from the lazily created static Factory, which builds one from a 3D
 * polyline. This wrapper's own handle is released only by the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// The only constructor is internal and asserts a non-zero handle, so outside code gets
    /// instances through Factory.Get or from other wrappers' methods.
    /// </summary>
    public class BBSplineAlignment
    {
        /// <summary>
        /// The returned handle is wrapped directly with new instead of through a factory, so no
        /// ownership check is made here. A zero handle yields null.
        /// </summary>
        public ObjectID GetObjectID()
        {
            var native = Djinee.BBSplineAlignment_GetObjectID( instance );
            var aim = (System.IntPtr.Zero != native) ? new ObjectID( native ) : null;
            // KeepAlive after the native call keeps this wrapper reachable until the call has
            // returned. Without it, the finalizer could run mid-call and release `instance` while
            // native code still uses it.
            GC.KeepAlive( this );
            return aim;
        }

        public Guid GetGuid()
        {
            var native = Djinee.BBSplineAlignment_GetGuid( instance );
            var aim = (System.IntPtr.Zero != native) ? new Guid( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Each call wraps the returned handle in a new box object, so repeated calls give distinct
        /// managed instances. A zero handle gives null.
        /// </summary>
        public BBox3D CreateBBox3D()
        {
            var native = Djinee.BBSplineAlignment_CreateBBox3D( instance );
            var aim = (System.IntPtr.Zero != native) ? new BBox3D( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// The out point is taken from PointD3.Factory.Get before the native call, so callers
        /// always receive a non-null object whose handle was passed to the native evaluation.
        /// station is forwarded with no range check in managed code.
        /// </summary>
        public void Evaluate3D( out PointD3 aimPosition, double station )
        {
            aimPosition = PointD3.Factory.Get();
            var arg0Native = aimPosition.instance;
            Djinee.BBSplineAlignment_Evaluate3D_PointD3_Float64( instance, ref arg0Native, station );
            GC.KeepAlive( this );
            // The output point is kept alive as well as this, because the native side saw only its
            // raw handle.
            GC.KeepAlive( aimPosition );
        }

        /// <summary>
        /// Follows the Evaluate3D pattern; tValue and zValue are forwarded unchanged alongside
        /// station.
        /// </summary>
        public void EvaluateCross3D( out PointD3 aim, double station, double tValue, double zValue )
        {
            aim = PointD3.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.BBSplineAlignment_EvaluateCross3D_PointD3_Float64_Float64_Float64( instance, ref arg0Native, station, tValue, zValue );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// r is a byte, so only values 0 to 255 can be passed; its meaning is decided on the native
        /// side.
        /// </summary>
        public void Derive3D( out VectorD3 aim, double station, byte r )
        {
            aim = VectorD3.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.BBSplineAlignment_Derive3D_VectorD3_Float64_UInt8( instance, ref arg0Native, station, r );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// Scalar queries like this one return the native double as-is, with no validation of
        /// station in managed code.
        /// </summary>
        public double GetLongitudinalIncline( double station )
        {
            var native = Djinee.BBSplineAlignment_GetLongitudinalIncline_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        public double GetLength3D()
        {
            var native = Djinee.BBSplineAlignment_GetLength3D( instance );
            GC.KeepAlive( this );
            return native;
        }

        public BBox2D CreateBBox2D()
        {
            var native = Djinee.BBSplineAlignment_CreateBBox2D( instance );
            var aim = (System.IntPtr.Zero != native) ? new BBox2D( native ) : null;
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Same handling as Evaluate3D, with the station parameter named s and a 2D point as
        /// output.
        /// </summary>
        public void Evaluate2D( out PointD2 aim, double s )
        {
            aim = PointD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.BBSplineAlignment_Evaluate2D_PointD2_Float64( instance, ref arg0Native, s );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        public void EvaluateCross2D( out PointD2 aim, double station, double tValue )
        {
            aim = PointD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.BBSplineAlignment_EvaluateCross2D_PointD2_Float64_Float64( instance, ref arg0Native, station, tValue );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        public void Derive2D( out VectorD2 aim, double s, byte r )
        {
            aim = VectorD2.Factory.Get();
            var arg0Native = aim.instance;
            Djinee.BBSplineAlignment_Derive2D_VectorD2_Float64_UInt8( instance, ref arg0Native, s, r );
            GC.KeepAlive( this );
            GC.KeepAlive( aim );
        }

        /// <summary>
        /// Both ref values are copied into locals, passed by reference, and copied back after the
        /// call whatever the returned bool. The caller's values therefore act as starting inputs
        /// and are overwritten by what the native side leaves. point is dereferenced without a null
        /// check, so a null point throws NullReferenceException before any native call.
        /// </summary>
        public bool TryProjectToCrossSection( ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal )
        {
            var arg0Native = aimTValue;
            var arg1Native = aimStation;
            var arg2Native = point.instance;
            var native = Djinee.BBSplineAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool( instance, ref arg0Native, ref arg1Native, arg2Native, orthogonal );
            GC.KeepAlive( this );
            aimTValue = arg0Native;
            aimStation = arg1Native;
            GC.KeepAlive( point );
            return native;
        }

        public double GetCurvature2D( double station )
        {
            var native = Djinee.BBSplineAlignment_GetCurvature2D_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// approximator is optional: null is sent as IntPtr.Zero. aimWasApproximated is copied back
        /// after the call even when the result is null.
        /// </summary>
        public Curve2D TryCreateCurve2D( ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, AlignmentApproximator approximator )
        {
            var arg0Native = aimWasApproximated;
            var arg4Native = (null != approximator) ? approximator.instance : System.IntPtr.Zero;
            var native = Djinee.BBSplineAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator( instance, ref arg0Native, startStation, endStation, newStartStation, arg4Native );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Curve2D.Factory.Get( out owner0, native ) : null;
            // When Curve2D.Factory.Get sets owner0, the native reference returned by this call is
            // released at once. The managed result from the factory is still returned.
            if( owner0 ) Djinee.Curve2D_Release( native );
            GC.KeepAlive( this );
            aimWasApproximated = arg0Native;
            // Only a non-null approximator passed a handle, so only then does it need to be kept
            // alive.
            if( null != approximator ) GC.KeepAlive( approximator );
            return aim;
        }

        public bool IsValid()
        {
            var native = Djinee.BBSplineAlignment_IsValid( instance );
            GC.KeepAlive( this );
            return native;
        }

        public double GetStartStation()
        {
            var native = Djinee.BBSplineAlignment_GetStartStation( instance );
            GC.KeepAlive( this );
            return native;
        }

        public double GetEndStation()
        {
            var native = Djinee.BBSplineAlignment_GetEndStation( instance );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// All five doubles are forwarded without checks. A zero handle from the native call means
        /// null is returned, so callers must test the result.
        /// </summary>
        public Discretization TryCreateDiscretization( double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize )
        {
            var native = Djinee.BBSplineAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64( instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Discretization.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.Discretization_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// A null discretization is not rejected here; it is sent as IntPtr.Zero and left to the
        /// native side.
        /// </summary>
        public void AddMainStations( Discretization discretization )
        {
            var arg0Native = (null != discretization) ? discretization.instance : System.IntPtr.Zero;
            Djinee.BBSplineAlignment_AddMainStations_Discretization( instance, arg0Native );
            GC.KeepAlive( this );
            if( null != discretization ) GC.KeepAlive( discretization );
        }

        /// <summary>
        /// Goes through Discretization.Factory with the same owner0 release as
        /// TryCreateDiscretization.
        /// </summary>
        public Discretization GetMainStations()
        {
            var native = Djinee.BBSplineAlignment_GetMainStations( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? Discretization.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.Discretization_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Has no return value and works on the native object behind the discretization's handle;
        /// null is passed through as IntPtr.Zero, as in AddMainStations.
        /// </summary>
        public void RefineDiscretization( Discretization discretization, double siteDeviation, double verticalDeviation )
        {
            var arg0Native = (null != discretization) ? discretization.instance : System.IntPtr.Zero;
            Djinee.BBSplineAlignment_RefineDiscretization_Discretization_Float64_Float64( instance, arg0Native, siteDeviation, verticalDeviation );
            GC.KeepAlive( this );
            if( null != discretization ) GC.KeepAlive( discretization );
        }

        public double EvaluateHeight( double station )
        {
            var native = Djinee.BBSplineAlignment_EvaluateHeight_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// As in Derive3D, r is limited to a byte.
        /// </summary>
        public double DeriveHeight( double station, byte r )
        {
            var native = Djinee.BBSplineAlignment_DeriveHeight_Float64_UInt8( instance, station, r );
            GC.KeepAlive( this );
            return native;
        }

        public double GetCurvature1D( double station )
        {
            var native = Djinee.BBSplineAlignment_GetCurvature1D_Float64( instance, station );
            GC.KeepAlive( this );
            return native;
        }

        /// <summary>
        /// Same station triple as TryCreateCurve2D but without the flag or approximator; null on a
        /// zero handle.
        /// </summary>
        public GradientePolyline TryCreateGradientePolyline( double startStation, double endStation, double newStartStation )
        {
            var native = Djinee.BBSplineAlignment_TryCreateGradientePolyline_Float64_Float64_Float64( instance, startStation, endStation, newStartStation );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? GradientePolyline.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.GradientePolyline_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        /// <summary>
        /// Each IsType_ method asks the native object a yes/no question. Its AsType_ partner
        /// returns a wrapper of that type, or null when the native call gives a zero handle.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var native = Djinee.BBSplineAlignment_IsType_CompProperties( instance );
            GC.KeepAlive( this );
            return native;
        }

        public CompProperties AsType_CompProperties()
        {
            var native = Djinee.BBSplineAlignment_AsType_CompProperties( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? CompProperties.Factory.Get( out owner0, native ) : null;
            // The release function must match the returned type, here CompProperties_Release. A
            // copied block needs both the factory and the release call changed together.
            if( owner0 ) Djinee.CompProperties_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_DomainObject()
        {
            var native = Djinee.BBSplineAlignment_IsType_DomainObject( instance );
            GC.KeepAlive( this );
            return native;
        }

        public DomainObject AsType_DomainObject()
        {
            var native = Djinee.BBSplineAlignment_AsType_DomainObject( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? DomainObject.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.DomainObject_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IAlignment()
        {
            var native = Djinee.BBSplineAlignment_IsType_IAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IAlignment AsType_IAlignment()
        {
            var native = Djinee.BBSplineAlignment_AsType_IAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IHorizontalAlignment()
        {
            var native = Djinee.BBSplineAlignment_IsType_IHorizontalAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IHorizontalAlignment AsType_IHorizontalAlignment()
        {
            var native = Djinee.BBSplineAlignment_AsType_IHorizontalAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IHorizontalAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IHorizontalAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_IVerticalAlignment()
        {
            var native = Djinee.BBSplineAlignment_IsType_IVerticalAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public IVerticalAlignment AsType_IVerticalAlignment()
        {
            var native = Djinee.BBSplineAlignment_AsType_IVerticalAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? IVerticalAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.IVerticalAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public bool IsType_ISpatialAlignment()
        {
            var native = Djinee.BBSplineAlignment_IsType_ISpatialAlignment( instance );
            GC.KeepAlive( this );
            return native;
        }

        public ISpatialAlignment AsType_ISpatialAlignment()
        {
            var native = Djinee.BBSplineAlignment_AsType_ISpatialAlignment( instance );
            bool owner0 = false;
            var aim = (System.IntPtr.Zero != native) ? ISpatialAlignment.Factory.Get( out owner0, native ) : null;
            if( owner0 ) Djinee.ISpatialAlignment_Release( native );
            GC.KeepAlive( this );
            return aim;
        }

        public class BBSplineAlignmentFactory : DjineeFactory<BBSplineAlignment>
        {
            /// <summary>
            /// This override of the DjineeFactory hook asserts a non-zero handle before wrapping
            /// it, so zero handles must be filtered out before it is reached.
            /// </summary>
            internal override BBSplineAlignment CreateManaged( System.IntPtr native )
            {
                ILog.Assert( System.IntPtr.Zero != native );
                return new BBSplineAlignment( native );
            }

            /// <summary>
            /// vertices is dereferenced without a check and must be non-null. The new handle is
            /// resolved through BBSplineAlignment.Factory.Get with the usual owner0 release, and
            /// vertices stays alive until native construction has finished.
            /// </summary>
            public BBSplineAlignment Get( Polyline3D vertices )
            {
                var arg0Native = vertices.instance;
                var native = Djinee.BBSplineAlignment_Factory_Get_Polyline3D( arg0Native );
                bool owner0 = false;
                var aim = (System.IntPtr.Zero != native) ? BBSplineAlignment.Factory.Get( out owner0, native ) : null;
                if( owner0 ) Djinee.BBSplineAlignment_Release( native );
                GC.KeepAlive( vertices );
                return aim;
            }

        }

        /// <summary>
        /// Lazily creates one factory using double-checked locking. The unlocked read serves the
        /// common case, and the re-check under the write lock stops two threads that both saw null
        /// from building two factories. For example, threads A and B both read null; A takes the
        /// lock, creates and stores the factory; B then takes the lock, sees it set, and returns
        /// A's instance.
        /// </summary>
        public static BBSplineAlignmentFactory Factory
        {
            get
            {
                var instance = factoryInstance;

                if( null == instance )
                {
                    locker.EnterWriteLock();
                    if( null == factoryInstance ) factoryInstance = new BBSplineAlignmentFactory();
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }

                return instance;
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper. It is zero only before construction completes or
        /// after the finalizer has released it.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal BBSplineAlignment( System.IntPtr native )
        {
            ILog.Assert( System.IntPtr.Zero != native );
            instance = native;
        }

        /// <summary>
        /// Releases the handle and zeroes it, so the guard makes a repeated run of this block do
        /// nothing.
        /// </summary>
        ~BBSplineAlignment()
        {
            if( System.IntPtr.Zero != instance )
            {
                Djinee.BBSplineAlignment_Release( instance );
                instance = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// factoryInstance is written only while locker's write lock is held; readers in Factory
        /// may see it without the lock.
        /// </summary>
        static BBSplineAlignmentFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    }
} // namespace BradaTo.SDK
