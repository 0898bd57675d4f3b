/*
 * Wraps a native visible emission edge and exposes its start and end points and relative start and
 * end. Each comes in two overloads: one passes swapedOrientation to its own native entry point,
 * the other omits it. Point getters wrap non-zero handles in new PointD3 objects. Each GetRelative
 * method returns two results: an EmissionEdge mapped through its factory, and a double written
 * back through the ref parameter.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BradaTo.SDK
{
    public class VisibleEmissionEdge
    {
        /// <summary>
        /// Uses a separate native entry point from the overload without swapedOrientation. points
        /// must not be null, because its handle is read first.
        /// </summary>
        public PointD3 GetStart(PointD3Array points, bool swapedOrientation)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEmissionEdge_GetStart_PointD3Array_Bool(instance, arg0, swapedOrientation);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            // Keeps this and points alive until the native call returns, so no finalizer releases
            // a handle mid-call.
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetStart(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEmissionEdge_GetStart_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEnd(PointD3Array points, bool swapedOrientation)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEmissionEdge_GetEnd_PointD3Array_Bool(instance, arg0, swapedOrientation);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public PointD3 GetEnd(PointD3Array points)
        {
            IntPtr arg0 = points.instance;
            IntPtr __ret = Djinee.VisibleEmissionEdge_GetEnd_PointD3Array(instance, arg0);
            PointD3 __result0 = IntPtr.Zero == __ret ? null : new PointD3(__ret);
            GC.KeepAlive(this);
            GC.KeepAlive(points);
            return __result0;
        }

        public void GetRelativeStart(out EmissionEdge startEdge, ref double relativeStart, bool swapedOrientation)
        {
            // Output slot for the edge handle; it starts at zero and is filled by the native call.
            IntPtr __arg0 = System.IntPtr.Zero;
            // The caller's relativeStart is copied in as the starting value. The native call may
            // overwrite the copy.
            double __refinedArg0 = relativeStart;
            Djinee.VisibleEmissionEdge_GetRelativeStart_EmissionEdge_Float64_Bool(instance, ref __arg0, ref __refinedArg0, swapedOrientation);
            
            // The edge handle is no longer needed after the native call, so this wrapper only has
            // to stay alive until here.
            GC.KeepAlive(this);
            // A zero handle gives a null startEdge. A non-zero one is mapped through the factory,
            // and the duplicate reference is released when a wrapper already exists.
            if (IntPtr.Zero == __arg0)
                startEdge = null;
            else
            {
                bool alreadyCreated;
                startEdge = EmissionEdge.Factory.Get(out alreadyCreated, __arg0);
                if (alreadyCreated)
                    Djinee.EmissionEdge_Release(__arg0);
            }

            // Written back on every path, including when startEdge is null.
            relativeStart = __refinedArg0;
        }

        /// <summary>
        /// Same flow as the overload above, but without the orientation flag.
        /// </summary>
        public void GetRelativeStart(out EmissionEdge startEdge, ref double relativeStart)
        {
            IntPtr __arg0 = System.IntPtr.Zero;
            double __refinedArg0 = relativeStart;
            Djinee.VisibleEmissionEdge_GetRelativeStart_EmissionEdge_Float64(instance, ref __arg0, ref __refinedArg0);
            
            GC.KeepAlive(this);
            if (IntPtr.Zero == __arg0)
                startEdge = null;
            else
            {
                bool alreadyCreated;
                startEdge = EmissionEdge.Factory.Get(out alreadyCreated, __arg0);
                if (alreadyCreated)
                    Djinee.EmissionEdge_Release(__arg0);
            }

            relativeStart = __refinedArg0;
        }

        /// <summary>
        /// Mirrors GetRelativeStart. endEdge comes from the returned handle, or is null on zero,
        /// and relativeEnd is copied in and written back on every path.
        /// </summary>
        public void GetRelativeEnd(out EmissionEdge endEdge, ref double relativeEnd, bool swapedOrientation)
        {
            IntPtr __arg0 = System.IntPtr.Zero;
            double __refinedArg0 = relativeEnd;
            Djinee.VisibleEmissionEdge_GetRelativeEnd_EmissionEdge_Float64_Bool(instance, ref __arg0, ref __refinedArg0, swapedOrientation);
            
            GC.KeepAlive(this);
            if (IntPtr.Zero == __arg0)
                endEdge = null;
            else
            {
                bool alreadyCreated;
                endEdge = EmissionEdge.Factory.Get(out alreadyCreated, __arg0);
                if (alreadyCreated)
                    Djinee.EmissionEdge_Release(__arg0);
            }

            relativeEnd = __refinedArg0;
        }

        /// <summary>
        /// Same as the overload above, without the orientation flag.
        /// </summary>
        public void GetRelativeEnd(out EmissionEdge endEdge, ref double relativeEnd)
        {
            IntPtr __arg0 = System.IntPtr.Zero;
            double __refinedArg0 = relativeEnd;
            Djinee.VisibleEmissionEdge_GetRelativeEnd_EmissionEdge_Float64(instance, ref __arg0, ref __refinedArg0);
            
            GC.KeepAlive(this);
            if (IntPtr.Zero == __arg0)
                endEdge = null;
            else
            {
                bool alreadyCreated;
                endEdge = EmissionEdge.Factory.Get(out alreadyCreated, __arg0);
                if (alreadyCreated)
                    Djinee.EmissionEdge_Release(__arg0);
            }

            relativeEnd = __refinedArg0;
        }

        
    
        #region Factory
        
        private static VisibleEmissionEdgeFactory factoryInstance = null;
        private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class VisibleEmissionEdgeFactory : DjineeFactory<VisibleEmissionEdge>
        {
            internal override VisibleEmissionEdge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new VisibleEmissionEdge(native);
            }
        }
        
        /// <summary>
        /// The lock is entered only while the factory field is still null; the second check keeps
        /// it to one instance.
        /// </summary>
        public static VisibleEmissionEdgeFactory Factory
        {
            get
            {
                VisibleEmissionEdgeFactory inst = factoryInstance;
                if (inst == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new VisibleEmissionEdgeFactory();
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        
        #endregion

        
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal VisibleEmissionEdge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the native handle at most once, zeroing it after the call.
        /// </summary>
        ~VisibleEmissionEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.VisibleEmissionEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
