/*
 * Wraps a native handle for the general edge type, which can be tested for and converted to
 * ReflectionEdge or EmissionEdge. Geometry getters pass the caller's PointD3Array along and wrap
 * each non-zero result in a new point object. Each AsType method asks native code for a handle of
 * the target type and maps it through that type's factory. It returns null on a zero handle and
 * releases the extra reference when a wrapper already exists. SonicModelEdgeFactory declares only
 * CreateManaged, so nothing here builds a new native edge; wrappers come from handles returned by
 * getters such as VisibleEdge.GetEdge and by the AsType methods.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class SonicModelEdge
    {
        /// <summary>
        /// points must not be null, since its handle is read before the call. Each non-zero result
        /// becomes its own PointD2, not a shared object.
        /// </summary>
        public PointD2 GetStart2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.SonicModelEdge_GetStart2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            // Keeps this wrapper and points alive past the native call, so their finalizers cannot
            // release handles the call is still reading.
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.SonicModelEdge_GetStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD2 GetEnd2D(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.SonicModelEdge_GetEnd2D_PointD3Array(instance, arg0);
            PointD2 __result0 = IntPtr.Zero == __ret ? null : new PointD2(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.SonicModelEdge_GetEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        /// <summary>
        /// Asks the native side and passes the answer through; no type check is done on the managed
        /// side.
        /// </summary>
        public bool IsType_SonicModelEdge()
        {
            bool __ret = Djinee.SonicModelEdge_IsType_SonicModelEdge(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// The conversion to the same type still goes through the factory, so the object returned
        /// may be a different wrapper from this one.
        /// </summary>
        public SonicModelEdge AsType_SonicModelEdge()
        {
            IntPtr __ret = Djinee.SonicModelEdge_AsType_SonicModelEdge(instance);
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

        /// <summary>
        /// Test whether the reflection-edge conversion applies. AsType_ReflectionEdge returns null
        /// when the native side gives a zero handle.
        /// </summary>
        public bool IsType_ReflectionEdge()
        {
            bool __ret = Djinee.SonicModelEdge_IsType_ReflectionEdge(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Maps the handle through ReflectionEdge.Factory. If a wrapper already exists, that one is
        /// returned and the new handle is released with ReflectionEdge_Release.
        /// </summary>
        public ReflectionEdge AsType_ReflectionEdge()
        {
            IntPtr __ret = Djinee.SonicModelEdge_AsType_ReflectionEdge(instance);
            ReflectionEdge __result0;
            if (IntPtr.Zero == __ret)
                __result0 = null;
    
            else
            {
                bool alreadyCreated;
                __result0 = ReflectionEdge.Factory.Get(out alreadyCreated, __ret);
                if (alreadyCreated)
                    Djinee.ReflectionEdge_Release(__ret);
            }

            GC.KeepAlive(this);
            return __result0;
        }

        public bool IsType_EmissionEdge()
        {
            bool __ret = Djinee.SonicModelEdge_IsType_EmissionEdge(instance);
            GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Same reuse-or-release pattern, but with EmissionEdge.Factory and EmissionEdge_Release.
        /// </summary>
        public EmissionEdge AsType_EmissionEdge()
        {
            IntPtr __ret = Djinee.SonicModelEdge_AsType_EmissionEdge(instance);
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

            GC.KeepAlive(this);
            return __result0;
        }

        
    
        #region Factory
        
        /// <summary>
        /// Stored once under the write lock in Factory and read without the lock afterwards.
        /// </summary>
        private static SonicModelEdgeFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class SonicModelEdgeFactory : DjineeFactory<SonicModelEdge>
        {
            /// <summary>
            /// Called by the base factory for handles with no wrapper yet; asserts the handle is
            /// non-zero.
            /// </summary>
            internal override SonicModelEdge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SonicModelEdge(native);
            }
        }
        
        /// <summary>
        /// Double-checked lazy creation: the lock is taken only while the field is still null.
        /// </summary>
        public static SonicModelEdgeFactory Factory
        {
            get
            {
                SonicModelEdgeFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new SonicModelEdgeFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal SonicModelEdge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Release runs only for a non-zero handle, and zeroing it afterwards stops a repeat.
        /// </summary>
        ~SonicModelEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.SonicModelEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
