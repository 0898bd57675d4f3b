/*
 * Wraps a native point-cloud handle with no operations of its own. The only role is to hold the
 * handle in a managed object that the nested factory creates and whose finalizer releases the
 * native reference.
 */
namespace BradaTo.SDK
{
    public class KFE_PointCloud
    {
        // The following methods were generated from KFE_PointCloud.h and function declarations in Primitive3DInterface.i


        public static KFE_PointCloudFactory Factory
        {
            get
            {
                // Lazily creates the single factory. Only a null read takes the write lock, and
                // the recheck inside it stops a second factory from being stored.
                KFE_PointCloudFactory t = factoryInstance;

                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_PointCloudFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_PointCloudFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_PointCloud>
        {
            /// <summary>
            /// Builds a new wrapper that takes over a non-zero handle; the assert rejects zero.
            /// </summary>
            internal override BradaTo.SDK.KFE_PointCloud CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_PointCloud(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero means it was released or never set.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_PointCloud(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and clears the handle.
        /// </summary>
        ~KFE_PointCloud()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_PointCloud_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Shared by all instances; created on first access to Factory.
        /// </summary>
        private static KFE_PointCloudFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
