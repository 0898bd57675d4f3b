/*
 * Wraps a native boundary and exposes its vertices as an array of 2D points. The array is wrapped
 * with new on every call and is null when the engine returns a zero handle. The factory singleton
 * and the finalizer follow the shared handle pattern: lazy creation under a write lock, and a
 * single release of the owned handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CrossProfileMediaBoundary
    {
        public Array_PointD2 GetVertices()
        {
            IntPtr result = Djinee.CrossProfileMediaBoundary_GetVertices(instance);
            Array_PointD2 ret_val = (IntPtr.Zero != result) ? new Array_PointD2(result) : null;
            // Keeps this wrapper reachable until the native call has returned, so the finalizer
            // cannot release instance during it.
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// Unlocked fast path; on null, the field is checked again under the write lock before the
        /// single factory is created.
        /// </summary>
        public static CrossProfileMediaBoundaryFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CrossProfileMediaBoundaryFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CrossProfileMediaBoundaryFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CrossProfileMediaBoundaryFactory : DjineeFactory<CrossProfileMediaBoundary>
        {
            internal override CrossProfileMediaBoundary CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CrossProfileMediaBoundary(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal CrossProfileMediaBoundary(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once and clears instance.
        /// </summary>
        ~CrossProfileMediaBoundary()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CrossProfileMediaBoundary_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
