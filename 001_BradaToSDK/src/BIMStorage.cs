/*
 * Represents a native BIMStorage handle on the managed side. Factory lazily builds one
 * BIMStorageFactory, whose CreateManaged turns a non-zero pointer into a wrapper. The finalizer
 * gives the pointer back through Djinee.BIMStorage_Release.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMStorage
    {
        public static BIMStorageFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                // The write lock is needed only on first use. Inside it the null check is
                // repeated, so a thread that waited finds the factory already made and does not
                // make another.
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMStorageFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMStorageFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMStorageFactory : DjineeFactory<BIMStorage>
        {
            internal override BIMStorage CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMStorage(native);
            }
        }

        internal BIMStorage(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMStorage()
        {
            // The zero check and the reset after release keep this wrapper from passing a released
            // or empty pointer to Djinee.
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMStorage_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Handle of the native storage object; it is non-zero from construction until release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
    }
}
