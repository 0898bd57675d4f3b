/*
 * Wraps a native iterator over BIMFamily elements. GetNext moves forward and returns false once
 * the end is reached. Current returns the element at the present position as a wrapper from
 * BIMFamily.Factory, or null for a zero pointer, and Restart rewinds. GC.KeepAlive follows each
 * native call, and the finalizer releases the handle in instance a single time.
 */
using System;

namespace BradaTo.SDK
{
    public class BIMIterator_BIMFamily
    {
        /// <summary>
        /// Get next element. False if reached the end of the iteration.
        /// </summary>
        public bool GetNext()
        {
            bool ret = Djinee.BIMIterator_BIMFamily_GetNext(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the current element of the iteration.
        /// </summary>
        public BIMFamily Current()
        {
            IntPtr native = Djinee.BIMIterator_BIMFamily_Current(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var param = BIMFamily.Factory.Get(out isManagedInstance, native);
            // When BIMFamily.Factory reports isManagedInstance, the pointer fetched from Current
            // is released before returning.
            if (isManagedInstance)
                Djinee.BIMFamily_Release(native);

            GC.KeepAlive(this);
            return param;
        }
        /// <summary>
        /// Restarts the iteration.
        /// </summary>
        public void Restart()
        {
            Djinee.BIMIterator_BIMFamily_Restart(instance);
            GC.KeepAlive(this);
        }

        public static BIMIterator_BIMFamilyFactory Factory
        {
            get
            {
                // The unlocked read is the fast path; only when it sees null does the getter take
                // the write lock and check again before creating the factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BIMIterator_BIMFamilyFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BIMIterator_BIMFamilyFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BIMIterator_BIMFamilyFactory : DjineeFactory<BIMIterator_BIMFamily>
        {
            internal override BIMIterator_BIMFamily CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMIterator_BIMFamily(native);
            }
        }

        internal BIMIterator_BIMFamily(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BIMIterator_BIMFamily()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BIMIterator_BIMFamily_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
    }
}
