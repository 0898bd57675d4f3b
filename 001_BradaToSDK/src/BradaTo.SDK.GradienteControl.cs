/*
 * Wraps a native GradienteControl handle. It reports its controllers, fills a RouteDrawContainer
 * and can be viewed as a RouteControl. Controller and cast handles become wrappers through the
 * target type's factory, and the returned reference is released when that factory reports found.
 * The lazily created GradienteControlFactory builds instances from an Achse and a
 * GradientePolyline. The finalizer gives back the single reference each wrapper owns.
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
using Auto_Factory_ = BradaTo.SDK.GradienteControl.GradienteControlFactory;
using Me_ = BradaTo.SDK.GradienteControl;
using CSharp_BaseClass_ = BradaTo.SDK.RouteControl;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class GradienteControl
    {
        public int GetNumControllers()
        {
            int result_ = Djinee.GradienteControl_GetNumControllers(instance);
            // Holds the wrapper alive through the native call, so the finalizer cannot release
            // instance before the count is read.
            GC.KeepAlive(this);
            return result_;
        }
        public RouteController GetControllerAt(int index)
        {
            // Returns null if the native side gives a zero handle for index; valid indices are
            // bounded by GetNumControllers.
            IntPtr result_ = Djinee.GradienteControl_GetControllerAt_IndexT(instance, index);
            RouteController result = null;
            if (IntPtr.Zero != result_)
            {
                bool found = false;
                // A fresh wrapper takes over this reference; if the factory reports found, the
                // reference is dropped below.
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
            // Null maps to a zero handle here, and keeping container alive afterwards stops its
            // handle from being released during the call.
            IntPtr cppContainer = (container != null) ? container.instance : IntPtr.Zero;
            Djinee.GradienteControl_FillDraw_RouteDrawContainer(instance, cppContainer);
            GC.KeepAlive(this);
            GC.KeepAlive(container);
        }
        public bool IsType_RouteControl()
        {
            bool result_ = Djinee.GradienteControl_IsType_RouteControl(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RouteControl AsType_RouteControl()
        {
            // A zero handle from the cast yields null instead of a wrapper.
            IntPtr result_cast_ = Djinee.GradienteControl_AsType_RouteControl(instance);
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
        /// The single factory reached through Factory; it is created on first use and never
        /// reassigned.
        /// </summary>
        static GradienteControlFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class GradienteControlFactory : DjineeFactory<Me_>
        {
            public Me_ Get(Achse achse, GradientePolyline gradiente)
            {
                // Null inputs become zero handles before the native factory is called.
                IntPtr cppAchse = (achse != null) ? achse.instance : IntPtr.Zero;
                IntPtr cppGradiente = (gradiente != null) ? gradiente.instance : IntPtr.Zero;
                IntPtr result_ = Djinee.GradienteControl_Factory_Get_Achse_GradientePolyline(cppAchse, cppGradiente);
                Me_ result = null;
                if (IntPtr.Zero != result_)
                {
                    bool found = false;
                    result = Me_.Factory.Get(out found, result_);
                    if (found)
                    {
                        // The spare reference is dropped only when an existing wrapper is reused.
                        Djinee.GradienteControl_Release(result_);
                    }
                }
                // Both inputs are kept reachable until after the native call, so their handles
                // stay valid throughout it.
                GC.KeepAlive(achse);
                GC.KeepAlive(gradiente);
                return result;
            }
            /// <summary>
            /// Wraps a non-zero handle; the resulting wrapper then owns the reference and releases
            /// it in its finalizer.
            /// </summary>
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static GradienteControlFactory Factory
        {
            get
            {
                GradienteControlFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // The second null check under the write lock stops two threads that both saw
                    // null from each creating a factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new GradienteControlFactory();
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
        /// Requires a non-zero handle and takes ownership of one reference to it.
        /// </summary>
        internal GradienteControl(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the owned reference once and zeroes the handle so that it is not released
        /// twice.
        /// </summary>
        ~GradienteControl()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GradienteControl_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
