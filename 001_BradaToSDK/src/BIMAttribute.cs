/*
 * Wraps a native BIMAttribute handle in a managed object. The nested factory, reached through the
 * lazily created Factory property, turns a non-zero native pointer into a wrapper in
 * CreateManaged. The finalizer hands the pointer back through Djinee.BIMAttribute_Release.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMAttribute
    {
        public static BIMAttributeFactory Factory
        {
            get
            {
                // The shared field is read once without the lock, so the lock is taken only while
                // no factory exists yet. The second check under the write lock makes a thread that
                // waited reuse the factory another thread just created, so only one is made.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMAttributeFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMAttributeFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMAttributeFactory : DjineeFactory<BIMAttribute>
        {
            internal override BIMAttribute CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMAttribute(native);
            }
        }

        internal BIMAttribute(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMAttribute()
        {
            // Release runs only for a handle that is set, and the reset leaves the wrapper holding
            // no released pointer.
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMAttribute_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper; only the constructor sets it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
    }
}
