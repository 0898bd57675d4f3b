/*
 * Wraps a native resource object that is looked up by its source location. Its ID and Guid are
 * wrapped with new whenever the engine returns a nonzero handle. Views onto the properties and
 * domain-object interfaces go through those types' factories, and the extra handle is released
 * when a factory reports an existing wrapper. Its own factory looks resources up by Location and
 * passes the result through the same reuse check. The factory singleton is created lazily, and the
 * finalizer releases the owned handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CloudResource
    {
        public ObjectID GetObjectID()
        {
            IntPtr result = Djinee.CloudResource_GetObjectID(instance);
            ObjectID ret_val = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// The SDK's handle-backed Guid type, not System.Guid; null when the engine returns a zero
        /// handle.
        /// </summary>
        public Guid GetGuid()
        {
            IntPtr result = Djinee.CloudResource_GetGuid(instance);
            Guid ret_val = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// A true result here does not remove the null check needed on the matching AsType_ call,
        /// which returns null for any zero handle.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var ret_val = Djinee.CloudResource_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr result = Djinee.CloudResource_AsType_CompProperties(instance);
            // The factory reports through found whether it already had a wrapper for this
            // handle. Only then is the returned handle released here.
            bool found = false;
            CompProperties ret_val1 = (IntPtr.Zero == result) ? null : CompProperties.Factory.Get(out found, result);
            if (found) { Djinee.CompProperties_Release(result); }
            GC.KeepAlive(this);
            return ret_val1;
        }

        public bool IsType_DomainObject()
        {
            var ret_val = Djinee.CloudResource_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// A zero handle yields null. When the factory reports an existing wrapper, the extra
        /// handle goes to DomainObject_Release, which matches the view's type, not
        /// CloudResource_Release.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            IntPtr result = Djinee.CloudResource_AsType_DomainObject(instance);
            bool found = false;
            DomainObject ret_val6 = (IntPtr.Zero == result) ? null : DomainObject.Factory.Get(out found, result);
            if (found) { Djinee.DomainObject_Release(result); }
            GC.KeepAlive(this);
            return ret_val6;
        }

        /// <summary>
        /// Created lazily: the field is read without a lock, and only a null result leads to the
        /// write lock and a second check before construction.
        /// </summary>
        public static CloudResourceFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CloudResourceFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CloudResourceFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CloudResourceFactory : DjineeFactory<CloudResource>
        {
            /// <summary>
            /// sourceFile must not be null, because its handle is read without a check. It is kept
            /// alive until the native lookup has returned.
            /// </summary>
            public CloudResource Get(Location sourceFile)
            {
                IntPtr sourceFile_native = sourceFile.instance;
                IntPtr result = Djinee.CloudResource_Factory_Get_Location(sourceFile_native);
                bool found = false;
                CloudResource ret_val2 = (IntPtr.Zero == result) ? null : CloudResource.Factory.Get(out found, result);
                if (found) { Djinee.CloudResource_Release(result); }
                GC.KeepAlive(sourceFile);
                return ret_val2;
            }

            internal override CloudResource CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CloudResource(native);
            }
        }

        /// <summary>
        /// The native handle this wrapper owns, set once in the constructor.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal CloudResource(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases instance once and zeroes it, so this wrapper never passes the same handle to
        /// release twice.
        /// </summary>
        ~CloudResource()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CloudResource_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
