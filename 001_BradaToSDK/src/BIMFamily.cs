/*
 * Ties a native BIMFamily handle to a managed wrapper's lifetime. The lazily created
 * BIMFamilyFactory wraps non-zero pointers. The finalizer releases each pointer through
 * Djinee.BIMFamily_Release.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMFamily
    {
        public static BIMFamilyFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                // The first read avoids the write lock on every later access. The check repeated
                // under the lock lets only the first thread that gets in create the factory, and
                // the others take its instance.
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMFamilyFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMFamilyFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMFamilyFactory : DjineeFactory<BIMFamily>
        {
            internal override BIMFamily CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMFamily(native);
            }
        }

        internal BIMFamily(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMFamily()
        {
            // Release is skipped for a zero handle, and the handle is cleared after release so it
            // cannot be released twice by this wrapper.
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMFamily_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// The native handle this wrapper owns and releases.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
    }
}
