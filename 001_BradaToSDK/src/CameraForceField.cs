using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CameraForceField
    {
        /// <summary>
        /// Lazily creates the single factory shared by all callers. The unlocked read is the fast
        /// path. The write lock only serializes first creation.
        /// </summary>
        public static CameraForceFieldFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    // Re-checked under the lock so that two threads racing past the first check
                    // still end up with the same factory.
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CameraForceFieldFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CameraForceFieldFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CameraForceFieldFactory : DjineeFactory<CameraForceField>
        {
            /// <summary>
            /// Create a CameraForceField at specific point. The camera will be placed at the opposite direction of viewingDirection.
            /// </summary>
            /// <param name="augpoint"> The point in the world to aim at</param>
            /// <param name="viewingDirection"> The direction from where to view</param>
            /// <param name="frontClippingDistance"> Distance at which objects become invisible when the are too close to the camera</param>
            /// <param name="backClippingDistance"> Distance at which objects become invisible when the are too far to the camera</param>
            public CameraForceField Get(PointD3 augpoint, VectorD3 viewingDirection, double frontClippingDistance, double backClippingDistance)
            {
                IntPtr point_native = augpoint.instance;
                IntPtr viewingDirection_native = viewingDirection.instance;
                IntPtr result = Djinee.CameraForceField_Factory_Get_PointD3_VectorD3_Float64_Float64(point_native, viewingDirection_native, frontClippingDistance, backClippingDistance);
                // The factory reports through found whether it already had a wrapper for
                // this handle. Only in that case is the returned handle released here.
                bool found = false;
                CameraForceField ret_val2 = (IntPtr.Zero == result) ? null : CameraForceField.Factory.Get(out found, result);
                if (found) { Djinee.CameraForceField_Release(result); }
                // Keeps both arguments reachable until the native call has returned, so their
                // finalizers cannot release the handles it is using.
                GC.KeepAlive(augpoint);
                GC.KeepAlive(viewingDirection);
                return ret_val2;
            }

            internal override CameraForceField CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CameraForceField(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal CameraForceField(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle at most once. The handle is zeroed afterwards, so a repeated
        /// call does nothing.
        /// </summary>
        ~CameraForceField()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CameraForceField_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
