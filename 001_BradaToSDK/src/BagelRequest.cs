/*
 * Wraps a native request object whose only exposed query is its request type. The handle in
 * instance is released by the finalizer, and wrappers are built through the lazily created
 * Factory.
 */
using System;

namespace BradaTo.SDK
{
    public class BagelRequest
    {
        internal BagelRequest(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The finalizer releases the native handle once and then zeroes it.
        /// </summary>
        ~BagelRequest()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BagelRequest_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// Request type.
        /// </summary>
        public BagelRequestType GetRequestType()
        {
            int val = Djinee.BagelRequest_GetRequestType(instance);
            // The native integer is cast straight to BagelRequestType, with no check that it names
            // a defined member.
            BagelRequestType result = (BagelRequestType)val;
            GC.KeepAlive(this);
            return result;
        }

        public static BagelRequestFactory Factory
        {
            get
            {
                // This is the unlocked fast path; a null factory takes the write lock and is
                // checked again before one is created.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BagelRequestFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BagelRequestFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BagelRequestFactory : DjineeFactory<BagelRequest>
        {
            internal override BagelRequest CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BagelRequest(native);
            }
        }
    }
}
