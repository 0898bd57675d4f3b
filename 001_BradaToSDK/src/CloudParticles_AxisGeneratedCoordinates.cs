/*
 * Wraps a native object that hands out its underlying particle set and a bounding box. The
 * particle set goes through the CloudParticles factory, and its extra handle is released when that
 * factory reports an existing wrapper. The box is wrapped with new on every call, so two calls
 * give two distinct BBox3D objects. The factory singleton and the releasing finalizer follow the
 * same pattern as the other wrappers.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CloudParticles_AxisGeneratedCoordinates
    {
        /// <summary>
        /// Returns null when the engine has no particle set. The handle is released here only if
        /// the factory reports that it reused an existing wrapper.
        /// </summary>
        public CloudParticles GetRawCoordinates()
        {
            IntPtr result = Djinee.CloudParticles_AxisGeneratedCoordinates_GetRawCoordinates(instance);
            bool found = false;
            CloudParticles ret_val1 = (IntPtr.Zero == result) ? null : CloudParticles.Factory.Get(out found, result);
            if (found) { Djinee.CloudParticles_Release(result); }
            GC.KeepAlive(this);
            return ret_val1;
        }

        /// <summary>
        /// A zero handle yields null; otherwise a fresh BBox3D wraps the returned handle.
        /// </summary>
        public BBox3D GetCoordinatedBoundingBox()
        {
            IntPtr result = Djinee.CloudParticles_AxisGeneratedCoordinates_GetCoordinatedBoundingBox(instance);
            BBox3D ret_val2 = (IntPtr.Zero != result) ? new BBox3D(result) : null;
            // Keeps this wrapper, and so instance, alive until the native call has returned.
            GC.KeepAlive(this);
            return ret_val2;
        }

        /// <summary>
        /// The unlocked read covers the common case, and the repeated check under the write lock
        /// keeps creation to a single factory.
        /// </summary>
        public static CloudParticles_AxisGeneratedCoordinatesFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CloudParticles_AxisGeneratedCoordinatesFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CloudParticles_AxisGeneratedCoordinatesFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CloudParticles_AxisGeneratedCoordinatesFactory : DjineeFactory<CloudParticles_AxisGeneratedCoordinates>
        {
            internal override CloudParticles_AxisGeneratedCoordinates CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CloudParticles_AxisGeneratedCoordinates(native);
            }
        }

        /// <summary>
        /// Owned native handle: set by the constructor, zeroed by the finalizer after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal CloudParticles_AxisGeneratedCoordinates(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases instance once with the type's own release call, then clears it.
        /// </summary>
        ~CloudParticles_AxisGeneratedCoordinates()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CloudParticles_AxisGeneratedCoordinates_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
