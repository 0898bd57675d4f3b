/*
 * Wraps a native RouteControl handle that reports its controllers and fills a RouteDrawContainer.
 * The managed wrappers here do not inherit from one another. Moving between the RouteControl,
 * AchseControl and GradienteControl views goes through native IsType and AsType calls, and each
 * AsType result is resolved by the target type's factory. When that factory reports found, the
 * reference from the cast is released; otherwise the new wrapper owns it. The lazily created
 * RouteControlFactory only wraps handles, and the finalizer releases the one reference each
 * wrapper holds.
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
using Auto_Factory_ = BradaTo.SDK.RouteControl.RouteControlFactory;
using Me_ = BradaTo.SDK.RouteControl;
using CSharp_BaseClass_ = BradaTo.SDK.RouteController;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class RouteControl
    {
        public int GetNumControllers()
        {
            int result_ = Djinee.RouteControl_GetNumControllers(instance);
            // Keeps the wrapper alive until the native count returns, so that instance cannot be
            // released during the call.
            GC.KeepAlive(this);
            return result_;
        }
        public RouteController GetControllerAt(int index)
        {
            // A zero handle for index becomes null; GetNumControllers gives the upper bound for
            // index.
            IntPtr result_ = Djinee.RouteControl_GetControllerAt_IndexT(instance, index);
            RouteController result = null;
            if (IntPtr.Zero != result_)
            {
                bool found = false;
                result = RouteController.Factory.Get(out found, result_);
                // The surplus reference is dropped only when an existing wrapper was reused; a new
                // wrapper takes it over.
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
            // Null is sent as a zero handle, and keeping container alive afterwards stops its
            // handle from being freed during the call.
            IntPtr cppContainer = (container != null) ? container.instance : IntPtr.Zero;
            Djinee.RouteControl_FillDraw_RouteDrawContainer(instance, cppContainer);
            GC.KeepAlive(this);
            GC.KeepAlive(container);
        }
        public bool IsType_RouteControl()
        {
            bool result_ = Djinee.RouteControl_IsType_RouteControl(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteControl AsType_RouteControl()
        {
            // Returns null when the native cast gives a zero handle.
            IntPtr result_cast_ = Djinee.RouteControl_AsType_RouteControl(instance);
            RouteControl result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // Resolves through this class's own Factory, which is the same lookup that other
                // classes use when casting to RouteControl.
                result = Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.RouteControl_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_AchseControl()
        {
            // Asks native code whether an AchseControl view exists, without creating any wrapper.
            bool result_ = Djinee.RouteControl_IsType_AchseControl(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public AchseControl AsType_AchseControl()
        {
            // A zero handle means this control is not an AchseControl, and null is returned.
            IntPtr result_cast_ = Djinee.RouteControl_AsType_AchseControl(instance);
            AchseControl result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // If the factory reports found, the reference from the cast is released below;
                // otherwise the new AchseControl keeps it.
                result = AchseControl.Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.AchseControl_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_GradienteControl()
        {
            bool result_ = Djinee.RouteControl_IsType_GradienteControl(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public GradienteControl AsType_GradienteControl()
        {
            // Null is returned when the control has no GradienteControl view.
            IntPtr result_cast_ = Djinee.RouteControl_AsType_GradienteControl(instance);
            GradienteControl result = null;
            if (IntPtr.Zero != result_cast_)
            {
                bool found = false;
                // Follows the same ownership rule as the AchseControl cast: a new wrapper keeps
                // the reference, and a found one causes it to be released.
                result = GradienteControl.Factory.Get(out found, result_cast_);
                if (found)
                {
                    Djinee.GradienteControl_Release(result_cast_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Created on first access through Factory and shared from then on.
        /// </summary>
        static RouteControlFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class RouteControlFactory : DjineeFactory<Me_>
        {
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static RouteControlFactory Factory
        {
            get
            {
                RouteControlFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // The write lock is taken only on the first accesses, and the null check under
                    // it keeps creation to a single factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new RouteControlFactory();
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
        /// Takes ownership of a non-zero native reference.
        /// </summary>
        internal RouteControl(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the reference once and zeroes the handle so that no second release happens.
        /// </summary>
        ~RouteControl()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.RouteControl_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
