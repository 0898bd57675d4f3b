/*
 * Wraps a native AchseControl handle so managed code can reach its controllers and its drawing
 * output. Each method passes the stored handle to a Djinee entry point, and any handle that comes
 * back is turned into a managed wrapper through the target type's factory. When that factory
 * reports found, the surplus native reference is released at once; otherwise the new wrapper keeps
 * it and its finalizer releases it later. A lazily created AchseControlFactory builds instances
 * from an Achse, a GradientePolyline and a GeoSystem that may be null. The finalizer drops the one
 * native reference each wrapper holds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Def_Vector3L = System.Numerics.Vector3;
using Def_ImageData = System.Byte;
using Def_CoordType = System.Double;
using Def_IndexT = System.UInt32;
using Def_ElevationType = System.UInt16;
using Def_Elevation64 = System.Double;
using Def_BandValue = System.Int32;
using Def_EventID = System.Int32;
using Def_ResultID = System.UInt32;
using Def_SignalID = System.Int32;
using Def_Color = System.UInt32;
using Def_ImageDataVector = System.Collections.Generic.List<System.Byte>;
using Def_ElevationVector = System.Collections.Generic.List<System.UInt16>;
using Def_Elevation64Vector = System.Collections.Generic.List<System.Double>;
using Auto_Factory_ = BradaTo.SDK.AchseControl.AchseControlFactory;
using Me_ = BradaTo.SDK.AchseControl;
using CSharp_BaseClass_ = BradaTo.SDK.RouteControl;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class AchseControl
    {
        public int GetNumControllers()
        {
            int result_ = Djinee.AchseControl_GetNumControllers(instance);
            // Keeps this wrapper reachable until the native call has returned; without it the
            // finalizer could release instance while the call is still using it.
            GC.KeepAlive(this);
            return result_;
        }
        /// <summary>
        /// Returns null when the native side gives a zero handle for index; GetNumControllers
        /// supplies the count to loop against.
        /// </summary>
        public RouteController GetControllerAt(int index)
        {
            IntPtr result_ = Djinee.AchseControl_GetControllerAt_IndexT(instance, index);
            RouteController result = null;
            if (IntPtr.Zero != result_)
            {
                bool found = false;
                // found means the factory already had a wrapper for this handle, so the reference
                // returned by the call is spare and is released below; otherwise the new wrapper
                // takes it over.
                result = RouteController.Factory.Get(out found, result_);
                if (found)
                {
                    Djinee.RouteController_Release(result_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
        public void FillDraw(RouteDrawContainer container)
        {
            // A null container is sent as a zero handle rather than throwing here; both wrappers
            // are kept alive below so that neither handle is released during the call.
            IntPtr cppContainer = (container != null) ? container.instance : IntPtr.Zero;
            Djinee.AchseControl_FillDraw_RouteDrawContainer(instance, cppContainer);
            GC.KeepAlive(this);
            GC.KeepAlive(container);
        }
        public bool IsType_RouteControl()
        {
            bool result_ = Djinee.AchseControl_IsType_RouteControl(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteControl AsType_RouteControl()
        {
            // A zero handle from the native cast means no RouteControl view exists, and the method
            // then returns null.
            IntPtr result_cast_ = Djinee.AchseControl_AsType_RouteControl(instance);
            RouteControl result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                result = RouteControl.Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.RouteControl_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Holds the single factory shared by every caller of Factory; it is set on first access
        /// and never replaced afterwards.
        /// </summary>
        static AchseControlFactory factoryInstance = null;
        /// <summary>
        /// Guards only the first creation of factoryInstance inside the Factory getter.
        /// </summary>
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class AchseControlFactory : DjineeFactory<Me_>
        {

            public Me_ Get(Achse achse, GradientePolyline gradiente, GeoSystem optProjectSystem)
            {
                // Each null argument becomes a zero handle, so optProjectSystem can be left out;
                // the native side decides what a zero handle means.
                IntPtr cppAchse = (achse != null) ? achse.instance : IntPtr.Zero;
                IntPtr cppGradiente = (gradiente != null) ? gradiente.instance : IntPtr.Zero;
                IntPtr cppOptProjectSystem = (optProjectSystem != null) ? optProjectSystem.instance : IntPtr.Zero;
                IntPtr result_ = Djinee.AchseControl_Factory_Get_Achse_GradientePolyline_GeoSystem(cppAchse, cppGradiente, cppOptProjectSystem);
                Me_ result = null;
                if (IntPtr.Zero != result_)
                {
                    bool found = false;
                    result = Me_.Factory.Get(out found, result_);
                    if (found)
                    {
                        // Release the spare native reference only when an existing wrapper was
                        // reused.
                        Djinee.AchseControl_Release(result_);
                    }
                }
                // All three inputs stay reachable until the native call has returned, so their
                // finalizers cannot release handles it was given.
                GC.KeepAlive(achse);
                GC.KeepAlive(gradiente);
                GC.KeepAlive(optProjectSystem);
                return result;
            }
            /// <summary>
            /// Builds the managed wrapper for a non-zero handle, and the new wrapper then owns that
            /// native reference.
            /// </summary>
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static AchseControlFactory Factory
        {
            get
            {
                // The fast path reads the field without locking; only a null value leads to taking
                // the lock.
                AchseControlFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    locker.EnterWriteLock();
                    // This check is repeated under the lock so that two threads which both saw
                    // null create only one factory between them.
                    if (factoryInstance == null)
                    {
                        factoryInstance = new AchseControlFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        // internal stuff
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Takes ownership of exactly one native reference, which the finalizer releases; a zero
        /// handle fails the assertion.
        /// </summary>
        internal AchseControl(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~AchseControl()
        {
            // Releases the reference once and zeroes the handle, so a repeated run of this code
            // does nothing.
            if (IntPtr.Zero != instance)
            {
                Djinee.AchseControl_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
