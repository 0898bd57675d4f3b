/*
 * Gives a native BIMComponent handle a managed owner. Factory lazily creates the single
 * BIMComponentFactory, whose CreateManaged wraps a non-zero pointer. When the garbage collector
 * finalizes the wrapper, the pointer goes back to Djinee.BIMComponent_Release.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMComponent
    {
        public static BIMComponentFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                // The lock is skipped once the factory exists. The repeated null check inside it
                // stops two threads that both saw null from each creating a factory.
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMComponentFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMComponentFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMComponentFactory : DjineeFactory<BIMComponent>
        {
            internal override BIMComponent CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMComponent(native);
            }
        }

        internal BIMComponent(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMComponent()
        {
            // A zero handle means nothing to release, and zeroing it afterwards keeps the released
            // pointer from being used again by this wrapper.
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMComponent_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Pointer to the native object; it stays zero until the constructor stores a non-zero
        /// value.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
    }
}
