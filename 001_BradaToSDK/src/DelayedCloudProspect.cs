/*
 * Wraps a native object that can produce a bounding box, accepts a camera force field, and answers
 * import and update queries. Every call is forwarded to the engine with this wrapper's handle, and
 * the wrapper is kept alive until the call returns. Its updatable view is resolved through the
 * CompUpdatable factory, which may reuse an existing wrapper, in which case the extra handle is
 * released. Its own factory offers no lookup of its own, and the finalizer releases the owned
 * handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class DelayedCloudProspect
    {
        /// <summary>
        /// A zero handle gives null; otherwise a new BBox3D wraps it on every call.
        /// </summary>
        public BBox3D CreateBBox3D()
        {
            IntPtr result = Djinee.DelayedCloudProspect_CreateBBox3D(instance);
            BBox3D ret_val = (IntPtr.Zero != result) ? new BBox3D(result) : null;
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// A null argument is passed to the engine as a zero handle. Both this wrapper and a
        /// non-null argument are kept alive until the native call has returned, so neither handle
        /// is released during it.
        /// </summary>
        public void SetCameraForceField(CameraForceField cameraForceField)
        {
            IntPtr cameraForceField_native = cameraForceField == null ? IntPtr.Zero : cameraForceField.instance;
            Djinee.DelayedCloudProspect_SetCameraForceField_CameraForceField(instance, cameraForceField_native);
            GC.KeepAlive(this);
            if (cameraForceField != null)
                GC.KeepAlive(cameraForceField);
        }

        /// <summary>
        /// Each of these queries returns the engine's Boolean unchanged, and none of them keeps any
        /// state on the managed side.
        /// </summary>
        public bool CanImport()
        {
            var ret_val = Djinee.DelayedCloudProspect_CanImport(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public bool IsUpToDate()
        {
            var ret_val = Djinee.DelayedCloudProspect_IsUpToDate(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public bool TryUpdate()
        {
            var ret_val = Djinee.DelayedCloudProspect_TryUpdate(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// Forwards to the engine only; no managed field changes here.
        /// </summary>
        public void Invalidate()
        {
            Djinee.DelayedCloudProspect_Invalidate(instance);
            GC.KeepAlive(this);
        }

        public bool IsType_CompUpdatable()
        {
            var ret_val = Djinee.DelayedCloudProspect_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// Returns null when the engine reports no such view. The handle is released here only if
        /// the factory reports that it reused an existing wrapper.
        /// </summary>
        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr result = Djinee.DelayedCloudProspect_AsType_CompUpdatable(instance);
            bool found = false;
            CompUpdatable ret_val6 = (IntPtr.Zero == result) ? null : CompUpdatable.Factory.Get(out found, result);
            if (found) { Djinee.CompUpdatable_Release(result); }
            GC.KeepAlive(this);
            return ret_val6;
        }

        /// <summary>
        /// Double-checked creation under the write lock: the unlocked read serves later calls, and
        /// the repeated check stops two threads from both creating a factory.
        /// </summary>
        public static DelayedCloudProspectFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new DelayedCloudProspectFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        /// <summary>
        /// Assigned only under the write lock in the Factory getter.
        /// </summary>
        private static DelayedCloudProspectFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class DelayedCloudProspectFactory : DjineeFactory<DelayedCloudProspect>
        {
            internal override DelayedCloudProspect CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new DelayedCloudProspect(native);
            }
        }

        /// <summary>
        /// The owned native handle, set in the constructor and zeroed once released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal DelayedCloudProspect(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases instance once through DelayedCloudProspect_Release, then zeroes it.
        /// </summary>
        ~DelayedCloudProspect()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.DelayedCloudProspect_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
