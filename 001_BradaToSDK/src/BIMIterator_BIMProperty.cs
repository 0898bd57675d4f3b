/*
 * Wraps a native iterator over BIMProperty elements. Callers step with GetNext until it returns
 * false, read Current for each position, and may call Restart to iterate again. Current returns
 * null for a zero pointer and otherwise a wrapper from BIMProperty.Factory. Each native call is
 * followed by GC.KeepAlive so the finalizer cannot release instance while native code uses it.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMIterator_BIMProperty
    {
        /// <summary>
        /// Get next element. False if reached the end of the iteration.
        /// </summary>
        public bool GetNext()
        {
            bool ret = Djinee.BIMIterator_BIMProperty_GetNext(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the current element of the iteration.
        /// </summary>
        public BIMProperty Current()
        {
            IntPtr native = Djinee.BIMIterator_BIMProperty_Current(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var param = BIMProperty.Factory.Get(out isManagedInstance, native);
            // When BIMProperty.Factory sets isManagedInstance, the native pointer from Current is
            // released before the wrapper is returned.
            if (isManagedInstance)
                Djinee.BIMProperty_Release(native);

            GC.KeepAlive(this);
            return param;
        }
        /// <summary>
        /// Restarts the iteration.
        /// </summary>
        public void Restart()
        {
            Djinee.BIMIterator_BIMProperty_Restart(instance);
            GC.KeepAlive(this);
        }

        public static BIMIterator_BIMPropertyFactory Factory
        {
            get
            {
                // Double-checked lazy creation: the field is read unlocked, and only a null result
                // takes the write lock and rechecks it, so racing threads end up with one factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMIterator_BIMPropertyFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMIterator_BIMPropertyFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMIterator_BIMPropertyFactory : DjineeFactory<BIMIterator_BIMProperty>
        {
            internal override BIMIterator_BIMProperty CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMIterator_BIMProperty(native);
            }
        }

        internal BIMIterator_BIMProperty(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMIterator_BIMProperty()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMIterator_BIMProperty_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
    }
}
