/*
 * Exposes a native cloud object to managed code through the handle held in instance. Each method
 * forwards to the matching Djinee entry point and then keeps the wrapper reachable until that call
 * has returned. Plain results (bounding box, object ID, Guid) are wrapped with new. Views onto
 * other interfaces, and lookups by Guid, go through a per-type factory, and the returned handle is
 * released when the factory reports an existing wrapper. The factory singleton is created lazily
 * under a write lock, and the finalizer releases the owned handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Cloud
    {
        /// <summary>
        /// A zero handle from the engine yields null; otherwise a new BBox3D wraps it directly,
        /// without any factory, so each call produces a separate wrapper object.
        /// </summary>
        public BBox3D CreateBBox3D()
        {
            IntPtr result = Djinee.Cloud_CreateBBox3D(instance);
            BBox3D ret_val = (IntPtr.Zero != result) ? new BBox3D(result) : null;
            // Without this, the wrapper could become unreachable during the native call, and its
            // finalizer could release instance while the engine is still using it.
            GC.KeepAlive(this);
            return ret_val;
        }

        public void ProcessPoints()
        {
            Djinee.Cloud_ProcessPoints(instance);
            GC.KeepAlive(this);
        }

        public ObjectID GetObjectID()
        {
            IntPtr result = Djinee.Cloud_GetObjectID(instance);
            ObjectID ret_val = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// Guid here is the SDK's handle-backed reference type, since it can be null and is built
        /// from an IntPtr, not System.Guid.
        /// </summary>
        public Guid GetGuid()
        {
            IntPtr result = Djinee.Cloud_GetGuid(instance);
            Guid ret_val = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return ret_val;
        }

        public bool CanImport()
        {
            var ret_val = Djinee.Cloud_CanImport(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public bool IsUpToDate()
        {
            var ret_val = Djinee.Cloud_IsUpToDate(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public bool TryUpdate()
        {
            var ret_val = Djinee.Cloud_TryUpdate(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public void Invalidate()
        {
            Djinee.Cloud_Invalidate(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each IsType_ check queries the same view as its AsType_ partner. The AsType_ call still
        /// returns null on a zero handle, so its result should be tested on its own.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var ret_val = Djinee.Cloud_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// Each AsType_ call returns null when the cloud lacks that view. Its handle is released
        /// here only if the factory reports that it reused an existing wrapper.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            IntPtr result = Djinee.Cloud_AsType_CompProperties(instance);
            bool found = false;
            CompProperties ret_val6 = (IntPtr.Zero == result) ? null : CompProperties.Factory.Get(out found, result);
            if (found) { Djinee.CompProperties_Release(result); }
            GC.KeepAlive(this);
            return ret_val6;
        }

        public bool IsType_DomainObject()
        {
            var ret_val = Djinee.Cloud_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr result = Djinee.Cloud_AsType_DomainObject(instance);
            bool found = false;
            DomainObject ret_val7 = (IntPtr.Zero == result) ? null : DomainObject.Factory.Get(out found, result);
            if (found) { Djinee.DomainObject_Release(result); }
            GC.KeepAlive(this);
            return ret_val7;
        }

        public bool IsType_CompUpdatable()
        {
            var ret_val = Djinee.Cloud_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr result = Djinee.Cloud_AsType_CompUpdatable(instance);
            bool found = false;
            CompUpdatable ret_val8 = (IntPtr.Zero == result) ? null : CompUpdatable.Factory.Get(out found, result);
            if (found) { Djinee.CompUpdatable_Release(result); }
            GC.KeepAlive(this);
            return ret_val8;
        }

        /// <summary>
        /// The first read takes no lock. Only when it sees null does it take the write lock and
        /// check again, so two threads racing here still create just one CloudFactory.
        /// </summary>
        public static CloudFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CloudFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        /// <summary>
        /// Written only inside the write lock in the Factory getter and never reset afterwards.
        /// </summary>
        private static CloudFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CloudFactory : DjineeFactory<Cloud>
        {
            /// <summary>
            /// id must not be null, because its handle is read without a check. A zero handle from
            /// the engine gives null.
            /// </summary>
            public Cloud Get(Guid id)
            {
                IntPtr id_native = id.instance;
                IntPtr result = Djinee.Cloud_Factory_Get_Guid(id_native);
                bool found = false;
                Cloud ret_val2 = (IntPtr.Zero == result) ? null : Cloud.Factory.Get(out found, result);
                if (found) { Djinee.Cloud_Release(result); }
                GC.KeepAlive(id);
                return ret_val2;
            }

            public Cloud Get(Guid id, GeoSystem geoSystem)
            {
                IntPtr id_native = id.instance;
                // A null geoSystem is passed to the engine as a zero handle, and it is kept alive
                // only when it is present.
                IntPtr geoSystem_native = geoSystem == null ? IntPtr.Zero : geoSystem.instance;
                IntPtr result = Djinee.Cloud_Factory_Get_Guid_GeoSystem(id_native, geoSystem_native);
                bool found = false;
                // The factory reports through found whether it already had a wrapper for
                // this handle. Only then is the returned handle released here.
                Cloud ret_val2 = (IntPtr.Zero == result) ? null : Cloud.Factory.Get(out found, result);
                if (found) { Djinee.Cloud_Release(result); }
                GC.KeepAlive(id);
                if (geoSystem != null)
                    GC.KeepAlive(geoSystem);
                return ret_val2;
            }

            /// <summary>
            /// Builds a Cloud around a handle for the factory base. A zero handle fails the
            /// assertion.
            /// </summary>
            internal override Cloud CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Cloud(native);
            }
        }

        /// <summary>
        /// The native handle this wrapper owns. The constructor sets it, and the finalizer zeroes
        /// it after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Cloud(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once and then zeroes the field, so the same handle is never
        /// passed to Cloud_Release twice from here.
        /// </summary>
        ~Cloud()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Cloud_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
