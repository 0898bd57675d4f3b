/*
 * Wraps a native iterator over BIMAttribute elements. GetNext advances and returns false at the
 * end, and Current returns the element at the present position, or null for a zero pointer.
 * Restart goes back to the start. The native handle lives in instance and is released by the
 * finalizer, and GC.KeepAlive after each call keeps it valid during that call. Wrappers for this
 * class are built through the lazily created Factory, which is guarded by a static
 * ReaderWriterLockSlim.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMIterator_BIMAttribute
    {
        /// <summary>
        /// Get next element. False if reached the end of the iteration.
        /// </summary>
        public bool GetNext()
        {
            bool ret = Djinee.BIMIterator_BIMAttribute_GetNext(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the current element of the iteration.
        /// </summary>
        public BIMAttribute Current()
        {
            IntPtr native = Djinee.BIMIterator_BIMAttribute_Current(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var param = BIMAttribute.Factory.Get(out isManagedInstance, native);
            // If BIMAttribute.Factory sets isManagedInstance, the native pointer returned by
            // Current is released before the wrapper is handed back.
            if (isManagedInstance)
                Djinee.BIMAttribute_Release(native);

            GC.KeepAlive(this);
            return param;
        }
        /// <summary>
        /// Restarts the iteration.
        /// </summary>
        public void Restart()
        {
            Djinee.BIMIterator_BIMAttribute_Restart(instance);
            GC.KeepAlive(this);
        }

        public static BIMIterator_BIMAttributeFactory Factory
        {
            get
            {
                // Reads the field without the lock; only a null value takes the write lock, where
                // the second check stops two racing threads from each creating a factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMIterator_BIMAttributeFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMIterator_BIMAttributeFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMIterator_BIMAttributeFactory : DjineeFactory<BIMIterator_BIMAttribute>
        {
            internal override BIMIterator_BIMAttribute CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMIterator_BIMAttribute(native);
            }
        }

        internal BIMIterator_BIMAttribute(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMIterator_BIMAttribute()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMIterator_BIMAttribute_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
    }
}
