/*
 * Wraps a native object that exposes its raw particle set and a bounding box. The particle set is
 * resolved through the CloudParticles factory, and the returned handle is released when the
 * factory reports that a wrapper already existed. The bounding box is wrapped with new on each
 * call. A lazily built factory singleton and a finalizer that releases the owned handle complete
 * the same pattern the other wrappers use.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CloudParticles_InhomogeneousAffineCoordinates
    {
        /// <summary>
        /// Returns null when the engine has no particle set. The handle is released here only when
        /// the factory reports that it reused an existing wrapper for it.
        /// </summary>
        public CloudParticles GetRawCoordinates()
        {
            IntPtr result = Djinee.CloudParticles_InhomogeneousAffineCoordinates_GetRawCoordinates(instance);
            bool found = false;
            CloudParticles ret_val1 = (IntPtr.Zero == result) ? null : CloudParticles.Factory.Get(out found, result);
            if (found) { Djinee.CloudParticles_Release(result); }
            GC.KeepAlive(this);
            return ret_val1;
        }

        /// <summary>
        /// Returns null on a zero handle; otherwise a new BBox3D wraps it, so repeated calls never
        /// share a wrapper.
        /// </summary>
        public BBox3D GetCoordinatedBoundingBox()
        {
            IntPtr result = Djinee.CloudParticles_InhomogeneousAffineCoordinates_GetCoordinatedBoundingBox(instance);
            BBox3D ret_val2 = (IntPtr.Zero != result) ? new BBox3D(result) : null;
            // Prevents the finalizer from releasing instance while the native call above may still
            // be using it.
            GC.KeepAlive(this);
            return ret_val2;
        }

        /// <summary>
        /// Lock-free read first; if it is null, the write lock is taken and the field is checked
        /// again, so racing threads end up with the same factory.
        /// </summary>
        public static CloudParticles_InhomogeneousAffineCoordinatesFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CloudParticles_InhomogeneousAffineCoordinatesFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CloudParticles_InhomogeneousAffineCoordinatesFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CloudParticles_InhomogeneousAffineCoordinatesFactory : DjineeFactory<CloudParticles_InhomogeneousAffineCoordinates>
        {
            internal override CloudParticles_InhomogeneousAffineCoordinates CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CloudParticles_InhomogeneousAffineCoordinates(native);
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper. The constructor asserts it is nonzero, and it is
        /// zeroed once released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal CloudParticles_InhomogeneousAffineCoordinates(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle once through the type's own release entry point and zeroes instance
        /// afterwards.
        /// </summary>
        ~CloudParticles_InhomogeneousAffineCoordinates()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CloudParticles_InhomogeneousAffineCoordinates_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
