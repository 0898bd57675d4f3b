/*
 * Exposes a native AchseVertexParameterController through its handle: a position, a reference
 * station, a typed parameter that can be read and written, and a key. Scalar results are returned
 * as they arrive. Handle results are wrapped in PointD3, String, CompProperties or
 * RouteController, and a zero handle gives null. The two AsType casts resolve through the target
 * type's factory, and the cast's reference is released when the factory reports found. The nested
 * factory only overrides CreateManaged, so wrappers here are made from handles that other calls
 * return. The finalizer releases the one reference each wrapper holds.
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
using Auto_Factory_ = BradaTo.SDK.AchseVertexParameterController.AchseVertexParameterControllerFactory;
using Me_ = BradaTo.SDK.AchseVertexParameterController;
using CSharp_BaseClass_ = BradaTo.SDK.RouteController;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class AchseVertexParameterController
    {
        public PointD3 GetPosition()
        {
            IntPtr result_ = Djinee.AchseVertexParameterController_GetPosition(instance);
            // PointD3 is built straight from the handle with no factory lookup, so every call
            // gives a fresh wrapper; a zero handle gives null.
            PointD3 result = result_ == IntPtr.Zero ? null : new PointD3(result_);
            // Prevents the finalizer from releasing instance while the native getter is still
            // running.
            GC.KeepAlive(this);
            return result;
        }
        public double GetReferenceStation()
        {
            double result_ = Djinee.AchseVertexParameterController_GetReferenceStation(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public AchseParameterType GetParameterType()
        {
            int result_ = Djinee.AchseVertexParameterController_GetParameterType(instance);
            // The integer is cast without any check, so a value that matches no AchseParameterType
            // member still comes back as that number.
            AchseParameterType result = (AchseParameterType)result_;
            GC.KeepAlive(this);
            return result;
        }
        public double GetParameter()
        {
            double result_ = Djinee.AchseVertexParameterController_GetParameter(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public void SetParameter(double newParameter)
        {
            // No range check is made on this side; newParameter reaches the native controller
            // exactly as given.
            Djinee.AchseVertexParameterController_SetParameter_Float64(instance, newParameter);
            GC.KeepAlive(this);
        }
        public String GetKey()
        {
            IntPtr result_ = Djinee.AchseVertexParameterController_GetKey(instance);
            // A zero handle yields null; any other handle is wrapped in a new String.
            String result = result_ != IntPtr.Zero ? new String(result_) : null;
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompProperties()
        {
            bool result_ = Djinee.AchseVertexParameterController_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public CompProperties AsType_CompProperties()
        {
            // A zero handle means the controller has no CompProperties view.
            IntPtr result_cast_ = Djinee.AchseVertexParameterController_AsType_CompProperties(instance);
            CompProperties result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // Fresh wrappers take ownership, else the extra reference from the cast is released;
                // null when the cast fails.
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
            bool result_ = Djinee.AchseVertexParameterController_IsType_RouteController(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteController AsType_RouteController()
        {
            // Null comes back when the native cast returns a zero handle.
            IntPtr result_cast_ = Djinee.AchseVertexParameterController_AsType_RouteController(instance);
            RouteController result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // A newly made RouteController keeps the cast's reference; if the factory reports
                // found, that reference is released below instead.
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
        /// The factory is created lazily by the Factory getter and then shared for the life of the
        /// process.
        /// </summary>
        static AchseVertexParameterControllerFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class AchseVertexParameterControllerFactory : DjineeFactory<Me_>
        {
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static AchseVertexParameterControllerFactory Factory
        {
            get
            {
                AchseVertexParameterControllerFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // Only the first callers to see null reach this lock, and the repeated null
                    // check inside it makes sure one factory is created.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new AchseVertexParameterControllerFactory();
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
        /// The wrapper owns one native reference from here on, and the handle must be non-zero.
        /// </summary>
        internal AchseVertexParameterController(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the owned reference and clears the handle so that it is released only once.
        /// </summary>
        ~AchseVertexParameterController()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.AchseVertexParameterController_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
