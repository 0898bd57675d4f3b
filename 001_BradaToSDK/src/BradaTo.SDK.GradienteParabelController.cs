/*
 * Wraps a native GradienteParabelController handle. It reads three station and height pairs, for
 * the reference point, the parabola start and the parabola end. It also reads and writes a
 * Halbmesser value, reports IsEngineeringValid, and returns a key and CompProperties or
 * RouteController views. Each pair getter copies the caller's two doubles into locals, passes them
 * by reference to the native call, and copies them back, so both arguments serve as input and
 * output. Cast handles go through the target factory, whose found result decides whether the
 * cast's reference is released. The finalizer releases the wrapper's own reference.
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
using Auto_Factory_ = BradaTo.SDK.GradienteParabelController.GradienteParabelControllerFactory;
using Me_ = BradaTo.SDK.GradienteParabelController;
using CSharp_BaseClass_ = BradaTo.SDK.RouteController;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class GradienteParabelController
    {
        /// <summary>
        /// Both ref arguments are in/out: their incoming values are handed to the native call, and
        /// afterwards they hold whatever that call left; a caller passing 0 and 0 receives the
        /// native results in those same variables.
        /// </summary>
        public void GetReferencePosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            // Native code writes into the locals, not into the caller's variables; the copy-back
            // below is what makes the results visible to the caller.
            Djinee.GradienteParabelController_GetReferencePosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            // Keeps this wrapper reachable so that instance stays valid until the native call has
            // returned.
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
        }
        public void GetParabelStartPosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            // Follows the same in/out copy pattern as GetReferencePosition, for the point where
            // the parabola starts.
            Djinee.GradienteParabelController_GetParabelStartPosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
        }
        public void GetParabelEndPosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            // Follows the same copy pattern for the end of the parabola; the caller's values are
            // overwritten only after the call has returned.
            Djinee.GradienteParabelController_GetParabelEndPosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
        }
        public bool IsEngineeringValid()
        {
            // The flag comes straight from the native controller, and nothing on this side
            // computes it.
            bool result_ = Djinee.GradienteParabelController_IsEngineeringValid(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public double GetHalbmesser()
        {
            double result_ = Djinee.GradienteParabelController_GetHalbmesser(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public void SetHalbmesser(double newHalbmesser)
        {
            // newHalbmesser is passed on unchanged, with no range or sign check on this side.
            Djinee.GradienteParabelController_SetHalbmesser_Float64(instance, newHalbmesser);
            GC.KeepAlive(this);
        }
        public String GetKey()
        {
            IntPtr result_ = Djinee.GradienteParabelController_GetKey(instance);
            // A zero handle gives null, and any other handle is wrapped in a new String.
            String result = result_ != IntPtr.Zero ? new String(result_) : null;
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompProperties()
        {
            bool result_ = Djinee.GradienteParabelController_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public CompProperties AsType_CompProperties()
        {
            // Null on a failed cast; only a reused existing wrapper causes the cast's reference to
            // be released.
            IntPtr result_cast_ = Djinee.GradienteParabelController_AsType_CompProperties(instance);
            CompProperties result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                result = CompProperties.Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.CompProperties_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_RouteController()
        {
            bool result_ = Djinee.GradienteParabelController_IsType_RouteController(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteController AsType_RouteController()
        {
            // Null is returned when the native cast gives a zero handle.
            IntPtr result_cast_ = Djinee.GradienteParabelController_AsType_RouteController(instance);
            RouteController result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // When the factory reports found, the cast's reference is spare and is released;
                // otherwise the new wrapper keeps it.
                result = RouteController.Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.RouteController_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Created once by the Factory getter and then shared by every caller.
        /// </summary>
        static GradienteParabelControllerFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class GradienteParabelControllerFactory : DjineeFactory<Me_>
        {
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static GradienteParabelControllerFactory Factory
        {
            get
            {
                GradienteParabelControllerFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // The lock is taken only while the factory is still null, and the repeated
                    // check inside it keeps creation to a single instance.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new GradienteParabelControllerFactory();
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
        /// Takes over one native reference, and the handle must not be zero.
        /// </summary>
        internal GradienteParabelController(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases that reference once and then zeroes the handle.
        /// </summary>
        ~GradienteParabelController()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GradienteParabelController_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
