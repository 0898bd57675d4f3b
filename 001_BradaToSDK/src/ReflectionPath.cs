/*
 * Wraps a native reflection path built by Factory.Get from a visible edge, a visible emission
 * edge, an immission point and a swap flag. Getters return an edge, an emission edge, the
 * immission point and the flag. Edges go through their types' factories, so existing wrappers are
 * reused, while points come back as fresh PointD3 wrappers. Geometry queries take the caller's
 * PointD3Array, and the two Try methods fill caller-supplied outputs and report success as a bool.
 * Each native call is followed by GC.KeepAlive on this and on each wrapper argument.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class ReflectionPath
    {
        /// <summary>
        /// Returns null on a zero handle. Otherwise it returns the VisibleEdge wrapper the factory
        /// yields, and releases the new handle if that wrapper already existed.
        /// </summary>
        public VisibleEdge GetEdge()
        {
            IntPtr __ret = Djinee.ReflectionPath_GetEdge(instance);
            VisibleEdge __result0;
            if (IntPtr.Zero == __ret)
                __result0 = null;
    
            else
            {
                bool alreadyCreated;
                __result0 = VisibleEdge.Factory.Get(out alreadyCreated, __ret);
                if (alreadyCreated)
                    Djinee.VisibleEdge_Release(__ret);
            }

            GC.KeepAlive(this);
            return __result0;
        }

        /// <summary>
        /// Same mapping as GetEdge, but through the VisibleEmissionEdge factory and its Release
        /// call.
        /// </summary>
        public VisibleEmissionEdge GetEmissionEdge()
        {
            IntPtr __ret = Djinee.ReflectionPath_GetEmissionEdge(instance);
            VisibleEmissionEdge __result0;
            if (IntPtr.Zero == __ret)
                __result0 = null;
    
            else
            {
                bool alreadyCreated;
                __result0 = VisibleEmissionEdge.Factory.Get(out alreadyCreated, __ret);
                if (alreadyCreated)
                    Djinee.VisibleEmissionEdge_Release(__ret);
            }

            GC.KeepAlive(this);
            return __result0;
        }

        /// <summary>
        /// Needs no point array, unlike the geometry methods below. A non-zero handle is wrapped in
        /// a new PointD3 on each call.
        /// </summary>
        public PointD3 GetImmissionPoint()
        {
            IntPtr __ret = Djinee.ReflectionPath_GetImmissionPoint(instance);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            return __result0;
        }

        public bool IsEmissionOrientationSwaped()
        {
            bool __ret = Djinee.ReflectionPath_IsEmissionOrientationSwaped(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// The reflecting-edge, emission and mirrored-point getters share one shape. The points
        /// handle is read first, so null throws before the native call, and a zero result gives
        /// null.
        /// </summary>
        public PointD3 GetReflectingEdgeStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionPath_GetReflectingEdgeStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetReflectingEdgeEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionPath_GetReflectingEdgeEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEmissionStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionPath_GetEmissionStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEmissionEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionPath_GetEmissionEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetMirroredImmissionPoint(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionPath_GetMirroredImmissionPoint_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public bool TryGetReflectingEdgePoint(out PointD3 aimEdgePoint, PointD3Array points, PointD3 emissionPoint)
        {
            // aimEdgePoint is assigned from PointD3.Factory.Get before the native call, so it is
            // set whether the method returns true or false.
            aimEdgePoint = PointD3.Factory.Get();
            IntPtr arg0 = aimEdgePoint.instance;
            IntPtr arg1 = points.instance;
            IntPtr arg2 = emissionPoint.instance;
            // The point's handle is passed by reference as the output slot. emissionPoint must not
            // be null, since its instance field is read directly.
            bool __ret = Djinee.ReflectionPath_TryGetReflectingEdgePoint_PointD3_PointD3Array_PointD3(instance, ref arg0, arg1, arg2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimEdgePoint);
            GC.KeepAlive(points);
            GC.KeepAlive(emissionPoint);
            return __ret;
        }

        public bool TryGetReflectionAngle(ref double aimAngle, PointD3Array points, PointD3 emissionPoint)
        {
            // aimAngle is both input and output: its value is copied in, the native call may
            // change the copy, and the copy is written back below.
            double arg0 = aimAngle;
            IntPtr arg1 = points.instance;
            IntPtr arg2 = emissionPoint.instance;
            bool __ret = Djinee.ReflectionPath_TryGetReflectionAngle_Float64_PointD3Array_PointD3(instance, ref arg0, arg1, arg2);
            GC.KeepAlive(this);
            // The write-back happens whatever the result, so after a false return aimAngle holds
            // whatever value the native side left.
            aimAngle = arg0;
            GC.KeepAlive(points);
            GC.KeepAlive(emissionPoint);
            return __ret;
        }

        public int GetEmissionSourceID()
        {
            int __ret = Djinee.ReflectionPath_GetEmissionSourceID(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Returns the native integer directly, like GetEmissionSourceID above.
        /// </summary>
        public int GetReflectorSourceID()
        {
            int __ret = Djinee.ReflectionPath_GetReflectorSourceID(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        
    
        #region Factory
        
        private static ReflectionPathFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class ReflectionPathFactory : DjineeFactory<ReflectionPath>
        {
            /// <summary>
            /// Creates a native path from the four inputs and maps the handle through this type's
            /// factory. A zero handle gives null.
            /// </summary>
            public ReflectionPath Get(VisibleEdge edge, VisibleEmissionEdge emissionEdge, PointD3 immissionPoint, bool swapedEmissionOrientation)
            {
                // edge and emissionEdge may be null, and each is then passed as a zero handle.
                // immissionPoint may not be null, because its instance field is read directly.
                IntPtr arg0 = null == edge ? IntPtr.Zero : edge.instance;
                IntPtr arg1 = null == emissionEdge ? IntPtr.Zero : emissionEdge.instance;
                IntPtr arg2 = immissionPoint.instance;
                IntPtr __ret = Djinee.ReflectionPath_Factory_Get_VisibleEdge_VisibleEmissionEdge_PointD3_Bool(arg0, arg1, arg2, swapedEmissionOrientation);
                
                ReflectionPath __result0;
                if (IntPtr.Zero == __ret)
                    __result0 = null;
                else
                {
                    bool alreadyCreated;
                    // If a wrapper for this handle already exists, it is returned and the
                    // duplicate reference is released.
                    __result0 = ReflectionPath.Factory.Get(out alreadyCreated, __ret);
                    if (alreadyCreated)
                        Djinee.ReflectionPath_Release(__ret);
                }
                // KeepAlive is called only for non-null arguments. It sits after the native call
                // so their handles stay valid throughout it.
                if (edge != null) GC.KeepAlive(edge);
                if (emissionEdge != null) GC.KeepAlive(emissionEdge);
                GC.KeepAlive(immissionPoint);
                return __result0;
            }
            
            internal override ReflectionPath CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ReflectionPath(native);
            }
        }
        
        /// <summary>
        /// Lazily created singleton. The write lock and the second null check make concurrent first
        /// calls share one factory.
        /// </summary>
        public static ReflectionPathFactory Factory
        {
            get
            {
                ReflectionPathFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new ReflectionPathFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal ReflectionPath(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the path handle once, then zeroes it so the check blocks a second release.
        /// </summary>
        ~ReflectionPath()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ReflectionPath_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
