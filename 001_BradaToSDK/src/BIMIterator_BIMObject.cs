/*
 * Wraps a native iterator over BIMObject elements. GetNext advances and returns false at the end,
 * Current returns the present element or null, and Restart goes back to the beginning. Elements
 * are wrapped by BIMObject.Factory, and this class's own wrappers come from the lazily built
 * Factory below. The finalizer releases the native handle in instance once and sets it to zero.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMIterator_BIMObject
    {
        /// <summary>
        /// Get next element. False if reached the end of the iteration.
        /// </summary>
        public bool GetNext()
        {
            bool ret = Djinee.BIMIterator_BIMObject_GetNext(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the current element of the iteration.
        /// </summary>
        public BIMObject Current()
        {
            IntPtr native = Djinee.BIMIterator_BIMObject_Current(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var param = BIMObject.Factory.Get(out isManagedInstance, native);
            // With isManagedInstance set by the factory, the pointer returned by Current is
            // released here so only the wrapper is handed back.
            if (isManagedInstance)
                Djinee.BIMObject_Release(native);

            GC.KeepAlive(this);
            return param;
        }
        /// <summary>
        /// Restarts the iteration.
        /// </summary>
        public void Restart()
        {
            Djinee.BIMIterator_BIMObject_Restart(instance);
            GC.KeepAlive(this);
        }

        public static BIMIterator_BIMObjectFactory Factory
        {
            get
            {
                // Without the lock this reads the stored factory; a null value takes the write
                // lock, and the repeated null check stops a second thread from creating another
                // factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMIterator_BIMObjectFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMIterator_BIMObjectFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMIterator_BIMObjectFactory : DjineeFactory<BIMIterator_BIMObject>
        {
            internal override BIMIterator_BIMObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMIterator_BIMObject(native);
            }
        }

        internal BIMIterator_BIMObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMIterator_BIMObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMIterator_BIMObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
    }
}
