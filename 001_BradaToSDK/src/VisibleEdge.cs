/*
 * Wraps a native visible edge. It gives relative start and end values, the points those values
 * produce against the caller's PointD3Array, and the underlying SonicModelEdge. Number getters
 * return native doubles directly, and point getters wrap each non-zero handle in a new PointD3.
 * GetEdge maps its handle through the SonicModelEdge factory. This type's factory only wraps
 * existing handles, and the finalizer releases the native one.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class VisibleEdge
    {
        /// <summary>
        /// Returns the native double with no range check or conversion here.
        /// </summary>
        public double GetRelativeStart()
        {
            double __ret = Djinee.VisibleEdge_GetRelativeStart(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        public double GetRelativeEnd()
        {
            double __ret = Djinee.VisibleEdge_GetRelativeEnd(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// points must not be null, because its handle is read before the call. A zero result gives
        /// null, and each non-zero one gets a fresh PointD3.
        /// </summary>
        public PointD3 GetRelativeStartPoint(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEdge_GetRelativeStartPoint_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetRelativeEndPoint(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEdge_GetRelativeEndPoint_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        /// <summary>
        /// Returns null on a zero handle. Otherwise it returns the SonicModelEdge wrapper the
        /// factory yields, and releases the new handle when that wrapper already existed.
        /// </summary>
        public SonicModelEdge GetEdge()
        {
            IntPtr __ret = Djinee.VisibleEdge_GetEdge(instance);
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
        
        private static VisibleEdgeFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class VisibleEdgeFactory : DjineeFactory<VisibleEdge>
        {
            internal override VisibleEdge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new VisibleEdge(native);
            }
        }
        
        /// <summary>
        /// Returns the shared factory. It is created at most once, with a second null check under
        /// the write lock.
        /// </summary>
        public static VisibleEdgeFactory Factory
        {
            get
            {
                VisibleEdgeFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new VisibleEdgeFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal VisibleEdge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// The handle is released once and then zeroed, so a later pass skips Release.
        /// </summary>
        ~VisibleEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.VisibleEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
