/*
 * Wraps a native iterator over BIMComponent elements. Typical use is a loop on GetNext, which
 * returns false at the end, reading Current on each step and calling Restart to begin again.
 * Current gives null when native code returns a zero pointer, and otherwise a wrapper from
 * BIMComponent.Factory. The handle in instance is kept alive across each native call and released
 * once by the finalizer, which then zeroes it.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMIterator_BIMComponent
    {
        /// <summary>
        /// Get next element. False if reached the end of the iteration.
        /// </summary>
        public bool GetNext()
        {
            bool ret = Djinee.BIMIterator_BIMComponent_GetNext(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the current element of the iteration.
        /// </summary>
        public BIMComponent Current()
        {
            IntPtr native = Djinee.BIMIterator_BIMComponent_Current(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var param = BIMComponent.Factory.Get(out isManagedInstance, native);
            // A set isManagedInstance flag means the pointer from Current is released here, and
            // only the factory's wrapper is returned.
            if (isManagedInstance)
                Djinee.BIMComponent_Release(native);

            GC.KeepAlive(this);
            return param;
        }
        /// <summary>
        /// Restarts the iteration.
        /// </summary>
        public void Restart()
        {
            Djinee.BIMIterator_BIMComponent_Restart(instance);
            GC.KeepAlive(this);
        }

        public static BIMIterator_BIMComponentFactory Factory
        {
            get
            {
                // Double-checked creation: every call after the first returns the stored factory
                // without locking, and the recheck under the write lock keeps racing threads to a
                // single factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMIterator_BIMComponentFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMIterator_BIMComponentFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMIterator_BIMComponentFactory : DjineeFactory<BIMIterator_BIMComponent>
        {
            internal override BIMIterator_BIMComponent CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMIterator_BIMComponent(native);
            }
        }

        internal BIMIterator_BIMComponent(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMIterator_BIMComponent()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMIterator_BIMComponent_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
    }
}
