/*
 * Wraps a native emission edge held as a handle in instance and sends each query to a matching
 * Djinee call, together with the caller's point array where one is needed. Returned point handles
 * are wrapped in new PointD2 or PointD3 objects. A returned SonicModelEdge handle goes through
 * that type's factory, so an existing wrapper is reused. New edges come from Factory.Get, which is
 * created lazily under a lock, and the finalizer releases the handle once the wrapper is
 * collected.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class EmissionEdge
    {
        /// <summary>
        /// relativeValue is passed through with no range check here. points must not be null: its
        /// instance field is read before the call, so a null array throws NullReferenceException. A
        /// zero handle from the native side gives null.
        /// </summary>
        public PointD2 GetRelativeEdgePoint2D(double relativeValue, PointD3Array points)
        {
            double arg0 = relativeValue;
            IntPtr arg1 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetRelativeEdgePoint2D_Float64_PointD3Array(instance, arg0, arg1);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            // Keeps this wrapper reachable until the native call has returned; otherwise the
            // finalizer could release instance while the call still uses it. The same holds for
            // points on the next line.
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetRelativeEdgePoint(double relativeValue, PointD3Array points)
        {
            double arg0 = relativeValue;
            IntPtr arg1 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetRelativeEdgePoint_Float64_PointD3Array(instance, arg0, arg1);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public int GetEmissionSourceID()
        {
            int __ret = Djinee.EmissionEdge_GetEmissionSourceID(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Start, end and their 2D forms all follow one pattern. Each wraps a non-zero handle in a
        /// fresh point object, so two calls give two distinct wrappers.
        /// </summary>
        public PointD2 GetStart2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetStart2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD2 GetEnd2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetEnd2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.EmissionEdge_GetEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public bool IsType_SonicModelEdge()
        {
            bool __ret = Djinee.EmissionEdge_IsType_SonicModelEdge(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Returns null on a zero handle. Otherwise the factory either builds a SonicModelEdge or
        /// returns the wrapper it already holds. In that second case the handle just received is
        /// released, so only the existing wrapper keeps a native reference.
        /// </summary>
        public SonicModelEdge AsType_SonicModelEdge()
        {
            IntPtr __ret = Djinee.EmissionEdge_AsType_SonicModelEdge(instance);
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
        /// Shared factory, set at most once; Factory reads it without the lock and assigns it only
        /// while holding the write lock.
        /// </summary>
        private static EmissionEdgeFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class EmissionEdgeFactory : DjineeFactory<EmissionEdge>
        {
            /// <summary>
            /// Builds a native edge from the three integers. A zero handle gives null; otherwise
            /// the handle goes through the same reuse-or-release lookup as AsType_SonicModelEdge.
            /// </summary>
            public EmissionEdge Get(int start, int end, int emissionSourceID)
            {
                IntPtr __ret = Djinee.EmissionEdge_Factory_Get_IndexT_IndexT_Int32(start, end, emissionSourceID);
                
                EmissionEdge __result0;
                if (IntPtr.Zero == __ret)
                    __result0 = null;
                else
                {
                    bool alreadyCreated;
                    __result0 = EmissionEdge.Factory.Get(out alreadyCreated, __ret);
                    if (alreadyCreated)
                        Djinee.EmissionEdge_Release(__ret);
                }
                return __result0;
            }
            
            /// <summary>
            /// Invoked by the base factory to make a wrapper for a handle; the handle must be
            /// non-zero.
            /// </summary>
            internal override EmissionEdge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new EmissionEdge(native);
            }
        }
        
        /// <summary>
        /// Double-checked creation: a set field is returned without locking. A null field is
        /// checked again under the write lock, so concurrent first callers all receive one
        /// instance.
        /// </summary>
        public static EmissionEdgeFactory Factory
        {
            get
            {
                EmissionEdgeFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new EmissionEdgeFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal EmissionEdge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the handle at most once, because it is zeroed after Release and the check then
        /// skips it.
        /// </summary>
        ~EmissionEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.EmissionEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
