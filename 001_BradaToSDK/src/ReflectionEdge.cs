/*
 * Wraps a native reflection edge and sends each query to Djinee with its handle, adding the
 * caller's PointD3Array for geometry. Point results become new PointD2 or PointD3 wrappers on
 * every call. The SonicModelEdge view goes through that type's factory so existing wrappers are
 * reused. Instances are built by Factory.Get from six values, and the finalizer releases the
 * native handle.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class ReflectionEdge
    {
        /// <summary>
        /// Returns the native integer as is; nothing is resolved on the managed side.
        /// </summary>
        public int GetSourceObjectIndex()
        {
            int __ret = Djinee.ReflectionEdge_GetSourceObjectIndex(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// points is read before the call, so null throws NullReferenceException. A zero result
        /// handle becomes null, and each non-zero one gets its own new PointD2.
        /// </summary>
        public PointD2 GetStart2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionEdge_GetStart2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            // Holds this and points reachable until the native call is finished, so neither
            // finalizer can release a handle it is using.
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionEdge_GetStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD2 GetEnd2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionEdge_GetEnd2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.ReflectionEdge_GetEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public bool IsType_SonicModelEdge()
        {
            bool __ret = Djinee.ReflectionEdge_IsType_SonicModelEdge(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// A zero handle gives null. If the factory already had a wrapper for the handle, the extra
        /// reference just returned is released and that wrapper is returned.
        /// </summary>
        public SonicModelEdge AsType_SonicModelEdge()
        {
            IntPtr __ret = Djinee.ReflectionEdge_AsType_SonicModelEdge(instance);
            SonicModelEdge __result0;
            if (IntPtr.Zero == __ret)
                __result0 = null;
    
            else
            {
                bool alreadyCreated;
                __result0 = SonicModelEdge.Factory.Get(out alreadyCreated, __ret);
                if (alreadyCreated)
                    Djinee.SonicModelEdge_Release(__ret);
            }

            GC.KeepAlive(this);
            return __result0;
        }

        
    
        #region Factory
        
        /// <summary>
        /// Created on first use of Factory and never replaced afterwards.
        /// </summary>
        private static ReflectionEdgeFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class ReflectionEdgeFactory : DjineeFactory<ReflectionEdge>
        {
            /// <summary>
            /// direction is cast to its integer value for the native call. The other arguments are
            /// passed unchanged, with no checks on the managed side.
            /// </summary>
            public ReflectionEdge Get(int start, int end, EdgeFaceDirection direction, int sourceObject, double sourceObjectMinHeight, double sourceObjectMaxHeight)
            {
                int arg4 = (int) direction;
                IntPtr __ret = Djinee.ReflectionEdge_Factory_Get_IndexT_IndexT_EdgeFaceDirection_IndexT_Float64_Float64(start, end, arg4, sourceObject, sourceObjectMinHeight, sourceObjectMaxHeight);
                
                ReflectionEdge __result0;
                if (IntPtr.Zero == __ret)
                    __result0 = null;
                else
                {
                    bool alreadyCreated;
                    // Goes through the factory rather than the constructor, so a handle that
                    // already has a wrapper maps to that same object.
                    __result0 = ReflectionEdge.Factory.Get(out alreadyCreated, __ret);
                    if (alreadyCreated)
                        Djinee.ReflectionEdge_Release(__ret);
                }
                return __result0;
            }
            
            internal override ReflectionEdge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ReflectionEdge(native);
            }
        }
        
        /// <summary>
        /// The fast path reads the field without locking. Only a null field leads to the write lock
        /// and a second check, so at most one factory is ever stored.
        /// </summary>
        public static ReflectionEdgeFactory Factory
        {
            get
            {
                ReflectionEdgeFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new ReflectionEdgeFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal ReflectionEdge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Zeroing instance after Release keeps the native object from being released twice by this
        /// wrapper.
        /// </summary>
        ~ReflectionEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ReflectionEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
