/*
 * Wraps a native container of 2D and 3D polylines, each stored with a selected flag, of the kind
 * passed to the controls' FillDraw methods. Reset, the counts and the indexed getters read or
 * clear it, and the Add methods append to it. Each indexed getter creates a new polyline wrapper
 * first and hands its handle, the selection flag and the index to the native call. The lazily
 * created factory obtains a container from native code, and the finalizer releases the one
 * reference each wrapper holds.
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
using Auto_Factory_ = BradaTo.SDK.RouteDrawContainer.RouteDrawContainerFactory;
using Me_ = BradaTo.SDK.RouteDrawContainer;
using CSharp_BaseClass_ = System.Object;
using C_BaseClass_ = System.IntPtr;
using C_BaseRefType_ = System.IntPtr;  // invalidtype

namespace BradaTo.SDK
{
    public class RouteDrawContainer
    {
        public void Reset()
        {
            // Forwards to the native Reset with no state kept on the managed side.
            Djinee.RouteDrawContainer_Reset(instance);
            GC.KeepAlive(this);
        }
        public int GetNumPolylines2D()
        {
            // The count of 2D entries, which bounds the index accepted by GetPolyline2DAt.
            int result_ = Djinee.RouteDrawContainer_GetNumPolylines2D(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public void GetPolyline2DAt(out Polyline2D aimPolyline, ref bool aimIsSelected, int index)
        {
            // A fresh Polyline2D is created on every call, so the caller receives a new wrapper
            // each time, never one cached by this container.
            aimPolyline = Polyline2D.Factory.Get();
            IntPtr cppPolylineInout = aimPolyline.instance;
            bool aimIsSelected_ = aimIsSelected;
            // aimIsSelected travels in and out through a local, and the caller's flag is updated
            // only after the native call returns.
            Djinee.RouteDrawContainer_GetPolyline2DAt_Polyline2D_bool_IndexT(instance, ref cppPolylineInout, ref aimIsSelected_, index);
            GC.KeepAlive(this);
            // The new polyline is kept alive so that its handle stays valid while the native call
            // uses it.
            GC.KeepAlive(aimPolyline);
            aimIsSelected = aimIsSelected_;
        }
        public void AddPolyline2D(Polyline2D polyline, bool isSelected)
        {
            // polyline is dereferenced directly, so a null argument throws NullReferenceException
            // before any native call, unlike FillDraw's handling of a null container.
            IntPtr cppPolyline = polyline.instance;
            Djinee.RouteDrawContainer_AddPolyline2D_Polyline2D_bool(instance, cppPolyline, isSelected);
            GC.KeepAlive(this);
            GC.KeepAlive(polyline);
        }
        public int GetNumPolylines3D()
        {
            int result_ = Djinee.RouteDrawContainer_GetNumPolylines3D(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public void GetPolyline3DAt(out Polyline3D aimPolyline, ref bool aimIsSelected, int index)
        {
            // Like the 2D getter, each call starts from a newly made Polyline3D and passes its
            // handle along with the index.
            aimPolyline = Polyline3D.Factory.Get();
            IntPtr cppPolylineInout = aimPolyline.instance;
            bool aimIsSelected_ = aimIsSelected;
            Djinee.RouteDrawContainer_GetPolyline3DAt_Polyline3D_bool_IndexT(instance, ref cppPolylineInout, ref aimIsSelected_, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimPolyline);
            aimIsSelected = aimIsSelected_;
        }
        public void AddPolyline3D(Polyline3D polyline, bool isSelected)
        {
            // A null polyline throws at this read, because no zero-handle mapping is done here.
            IntPtr cppPolyline = polyline.instance;
            Djinee.RouteDrawContainer_AddPolyline3D_Polyline3D_bool(instance, cppPolyline, isSelected);
            GC.KeepAlive(this);
            GC.KeepAlive(polyline);
        }

        /// <summary>
        /// Set once by the Factory getter and reused by every later caller.
        /// </summary>
        static RouteDrawContainerFactory factoryInstance = null;
        static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class RouteDrawContainerFactory : DjineeFactory<Me_>
        {

            public Me_ Get()
            {
                IntPtr result_ = System.IntPtr.Zero;
                // A zero handle from the native factory leaves result null, and the method returns
                // null.
                result_ = Djinee.RouteDrawContainer_Factory_Get();
                Me_ result = null;
                if (IntPtr.Zero != result_)
                {
                    bool found = false;
                    // A new wrapper takes over the returned reference.
                    result = Me_.Factory.Get(out found, result_);
                    if (found)
                    {
                        // When an existing wrapper was reused the surplus native reference is
                        // released, leaving one owner.
                        Djinee.RouteDrawContainer_Release(result_);
                    }
                }
                return result;
            }
            internal override Me_ CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Me_(native);
            }
        }
        public static RouteDrawContainerFactory Factory
        {
            get
            {
                RouteDrawContainerFactory tmp = factoryInstance;
                if (tmp == null)
                {
                    // Only reached while no factory exists yet, and the inner check allows just
                    // one to be created.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new RouteDrawContainerFactory();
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
        /// The wrapper takes over one non-zero native reference.
        /// </summary>
        internal RouteDrawContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases that reference once and zeroes the handle to prevent a second release.
        /// </summary>
        ~RouteDrawContainer()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.RouteDrawContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
