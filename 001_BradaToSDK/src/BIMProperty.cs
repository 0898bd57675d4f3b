/*
 * Manages a native BIMProperty handle from .NET. Factory creates its BIMPropertyFactory once, on
 * first use, and CreateManaged wraps a non-zero pointer in a new BIMProperty. Finalization returns
 * the pointer through Djinee.BIMProperty_Release.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMProperty
    {
        public static BIMPropertyFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                // Double-checked creation: the unlocked read serves every call after the first,
                // and the locked re-check keeps concurrent first calls from creating two
                // factories.
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMPropertyFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMPropertyFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMPropertyFactory : DjineeFactory<BIMProperty>
        {
            internal override BIMProperty CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMProperty(native);
            }
        }

        internal BIMProperty(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMProperty()
        {
            // The pointer is released only when set and is then zeroed, so the wrapper never holds
            // a released pointer.
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMProperty_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Native pointer set once by the constructor and owned until the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
    }
}
