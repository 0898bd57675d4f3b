/*
 * Wraps a native GradienteVertexController handle for editing one vertex. It can read and set the
 * vertex's station and height, look up its neighbours, report the parabola's station range, add a
 * vertex before or after it and remove it. Each query that returns two doubles copies the caller's
 * arguments into locals, passes them by reference to native code and writes them back afterwards.
 * The Can methods only report a native flag, and the matching Add and Remove methods do not
 * consult them, so callers check first themselves. A key, CompProperties and RouteController views
 * and the usual factory and finalizer complete the wrapper.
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
using Auto_Factory_ = BradaTo.SDK.GradienteVertexController.GradienteVertexControllerFactory;
using Me_ = BradaTo.SDK.GradienteVertexController;
using CSharp_BaseClass_ = BradaTo.SDK.RouteController;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class GradienteVertexController
    {
        /// <summary>
        /// aimStation and aimHeight go in with their current values and come back holding what the
        /// native call wrote.
        /// </summary>
        public void GetPosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            // Native code writes only into the locals; the assignments after the call pass the
            // results back to the caller.
            Djinee.GradienteVertexController_GetPosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
        }
        public void SetPosition(double newStation, double newHeight)
        {
            // Both values go to native code as given, and nothing is validated or clamped here.
            Djinee.GradienteVertexController_SetPosition_Float64_Float64(instance, newStation, newHeight);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the native success flag. The arguments are copied back whether it is true or
        /// false, so after false they hold whatever the native call left, which may still be the
        /// caller's own inputs.
        /// </summary>
        public bool TryGetPreviousPosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            bool result_ = Djinee.GradienteVertexController_TryGetPreviousPosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
            return result_;
        }
        /// <summary>
        /// Follows the same contract as TryGetPreviousPosition, but looks at the following vertex;
        /// read the positions only when this returns true.
        /// </summary>
        public bool TryGetNextPosition(ref double aimStation, ref double aimHeight)
        {
            double aimStation_ = aimStation;
            double aimHeight_ = aimHeight;
            bool result_ = Djinee.GradienteVertexController_TryGetNextPosition_Float64_Float64(instance, ref aimStation_, ref aimHeight_);
            GC.KeepAlive(this);
            aimStation = aimStation_;
            aimHeight = aimHeight_;
            return result_;
        }
        /// <summary>
        /// The pair comes back as minimum and maximum station, copied back from the locals after
        /// the native call.
        /// </summary>
        public void GetParabelStationRange(ref double aimMinStation, ref double aimMaxStation)
        {
            double aimMinStation_ = aimMinStation;
            double aimMaxStation_ = aimMaxStation;
            Djinee.GradienteVertexController_GetParabelStationRange_Float64_Float64(instance, ref aimMinStation_, ref aimMaxStation_);
            GC.KeepAlive(this);
            aimMinStation = aimMinStation_;
            aimMaxStation = aimMaxStation_;
        }
        /// <summary>
        /// Reports only the native flag; AddVertexBefore does not call this itself.
        /// </summary>
        public bool CanAddVertexBefore()
        {
            bool result_ = Djinee.GradienteVertexController_CanAddVertexBefore(instance);
            GC.KeepAlive(this);
            return result_;
        }
        /// <summary>
        /// Forwards straight to native code with no call to CanAddVertexBefore, so callers test
        /// that first when it matters.
        /// </summary>
        public void AddVertexBefore()
        {
            Djinee.GradienteVertexController_AddVertexBefore(instance);
            GC.KeepAlive(this);
        }
        public bool CanAddVertexAfter()
        {
            bool result_ = Djinee.GradienteVertexController_CanAddVertexAfter(instance);
            GC.KeepAlive(this);
            return result_;
        }
        /// <summary>
        /// Like AddVertexBefore, this forwards without consulting CanAddVertexAfter.
        /// </summary>
        public void AddVertexAfter()
        {
            Djinee.GradienteVertexController_AddVertexAfter(instance);
            GC.KeepAlive(this);
        }
        public bool CanRemoveVertex()
        {
            bool result_ = Djinee.GradienteVertexController_CanRemoveVertex(instance);
            GC.KeepAlive(this);
            return result_;
        }
        /// <summary>
        /// Does not check CanRemoveVertex first; the removal request goes straight to the native
        /// controller.
        /// </summary>
        public void RemoveVertex()
        {
            Djinee.GradienteVertexController_RemoveVertex(instance);
            GC.KeepAlive(this);
        }
        public String GetKey()
        {
            // Null is returned for a zero handle; otherwise a new String wraps it.
            IntPtr result_ = Djinee.GradienteVertexController_GetKey(instance);
            String result = result_ != IntPtr.Zero ? new String(result_) : null;
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompProperties()
        {
            bool result_ = Djinee.GradienteVertexController_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public CompProperties AsType_CompProperties()
        {
            // A zero handle means there is no CompProperties view, and the method then returns
            // null.
            IntPtr result_cast_ = Djinee.GradienteVertexController_AsType_CompProperties(instance);
            CompProperties result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // When the factory reports it reused an existing wrapper, the extra native reference
                // from the cast is released, so the wrapper stays the single owner of one
                // reference.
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
            bool result_ = Djinee.GradienteVertexController_IsType_RouteController(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteController AsType_RouteController()
        {
            // Null is returned when the native cast gives a zero handle.
            IntPtr result_cast_ = Djinee.GradienteVertexController_AsType_RouteController(instance);
            RouteController result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // Same ownership rule as the CompProperties cast: a fresh wrapper takes over, and
                // the surplus reference is released only when an existing wrapper is reused.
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
        /// The shared factory instance, set lazily by Factory and not replaced once it exists.
        /// </summary>
        static GradienteVertexControllerFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class GradienteVertexControllerFactory : DjineeFactory<Me_>
        {
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static GradienteVertexControllerFactory Factory
        {
            get
            {
                GradienteVertexControllerFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // Entered only when the unlocked read saw null; the check inside prevents a
                    // second factory from being created.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new GradienteVertexControllerFactory();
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
        /// The wrapper owns one native reference, which must be non-zero.
        /// </summary>
        internal GradienteVertexController(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Drops the owned reference exactly once and clears the handle.
        /// </summary>
        ~GradienteVertexController()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GradienteVertexController_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
