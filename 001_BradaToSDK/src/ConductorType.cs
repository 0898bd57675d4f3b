/*
 * Wraps a native conductor-type handle with the same identity, BIM and IsType/AsType calls as
 * ConductorDefinition. It adds GetConductorDefinition, which maps this type to its definition
 * through ConductorDefinition.Factory. Every method passes the instance handle to a Djinee
 * function. Returned handles become wrappers either directly (ObjectID, Guid) or through the
 * target type's factory, and the returned handle is released again when that factory already held
 * a wrapper for it. ConductorTypeFactory adds no creation method of its own, only CreateManaged
 * for wrapping handles, and is built lazily once behind a write lock.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Contains conductor information, that is the same between all conductors of the same type.
    /// </summary>
    public class ConductorType
    {           
        /// <summary>
        /// Returns the corresponding ConductorDefinition for this conductor type. <br/>
        /// The returned definition can be <c>null</c>.
        /// </summary>
        /// <returns>The ConductorDefinition</returns>
        public ConductorDefinition GetConductorDefinition()
        {
            // Nothing here stores the definition; each call asks the native side again and
            // resolves the handle through ConductorDefinition.Factory.
            nint retVal_n = Djinee.ConductorType_GetConductorDefinition(instance);

            ConductorDefinition retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = ConductorDefinition.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // If ConductorDefinition.Factory already had a wrapper for this handle, that
                // wrapper is returned. The extra handle is released here with the same Release
                // function the definition's finalizer uses.
                if (retVal_alreadyExisted) Djinee.ConductorDefinition_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Returns the ObjectID of the element corresponding to the conductor type.
        /// </summary>
        /// <returns>The ObjectID fo the element</returns>
        public ObjectID GetObjectID()
        {
            nint retVal_n = Djinee.ConductorType_GetObjectID(instance);

            // Each call creates a new ObjectID; a zero handle yields null.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new ObjectID(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Returns the guid of the element corresponding to the conductor type.
        /// </summary>
        /// <returns>The guid fo the element</returns>
        public Guid GetGuid()
        {
            nint retVal_n = Djinee.ConductorType_GetGuid(instance);

            // Same pattern for the Guid: a new wrapper on each call, and null for a zero handle.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new Guid(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Tries to retrieve the BIMObject of the conductor type in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to search the BIM information</param>
        /// <returns>The BIM object, if it exists</returns>
        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // There is no null check on manager; null is forwarded as a zero handle.
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            nint retVal_n = Djinee.ConductorType_TryGetBIMObject_BIMStorageManager(instance, manager_n);

            BIMObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = BIMObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Duplicate BIMObject handles are released, so no extra handle stays held because
                // of this call.
                if (retVal_alreadyExisted) Djinee.BIMObject_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);
            // The manager's handle was passed raw, so the manager is kept reachable until the call
            // returns.
            if (manager != null) GC.KeepAlive(manager);;

            return retVal_m;
        }

        /// <summary>
        /// Gets / Creates the BIMObject of the conductor type in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to create the BIM information</param>
        /// <returns>The BIM object</returns>
        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            // As in TryGetBIMObject, a zero handle from this call is returned as null.
            nint retVal_n = Djinee.ConductorType_GetOrCreateBIMObject_BIMStorageManager(instance, manager_n);

            BIMObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = BIMObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
                if (retVal_alreadyExisted) Djinee.BIMObject_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);
            if (manager != null) GC.KeepAlive(manager);;

            return retVal_m;
        }

        /// <summary>
        /// Write the BIM information to this object.
        /// </summary>
        /// <param name="bimObject">The BIM object to write</param>
        public void WriteBIMObject(BIMObject bimObject)
        {
            nint bimObject_n = (bimObject != null) ? (bimObject.instance) : (IntPtr.Zero);

            // A null bimObject becomes a zero handle; the write itself happens on the native side.
            Djinee.ConductorType_WriteBIMObject_BIMObject(instance, bimObject_n);
            GC.KeepAlive(this);
            if (bimObject != null) GC.KeepAlive(bimObject);;
        }

        public bool IsType_CompProperties()
        {
                        
            // A plain boolean from the native side; calling AsType_CompProperties instead gives
            // the wrapper or null.
            var retVal_n = Djinee.ConductorType_IsType_CompProperties(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompProperties AsType_CompProperties()
        {
            nint retVal_n = Djinee.ConductorType_AsType_CompProperties(instance);

            CompProperties retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompProperties.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Factory lookup with release of the duplicate handle, as in every AsType method
                // here.
                if (retVal_alreadyExisted) Djinee.CompProperties_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public bool IsType_DomainObject()
        {
                        
            var retVal_n = Djinee.ConductorType_IsType_DomainObject(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public DomainObject AsType_DomainObject()
        {
            nint retVal_n = Djinee.ConductorType_AsType_DomainObject(instance);

            DomainObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = DomainObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // DomainObject wrappers also come from their factory, so a handle it had already
                // wrapped is released here.
                if (retVal_alreadyExisted) Djinee.DomainObject_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public bool IsType_CompBIM()
        {
                        
            var retVal_n = Djinee.ConductorType_IsType_CompBIM(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompBIM AsType_CompBIM()
        {
            nint retVal_n = Djinee.ConductorType_AsType_CompBIM(instance);

            CompBIM retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompBIM.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Same for CompBIM; a null result comes only from a zero handle.
                if (retVal_alreadyExisted) Djinee.CompBIM_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public static ConductorTypeFactory Factory
        {
            get
            {
                // Once factoryInstance is set, callers return it without touching the lock. The
                // write lock and second null check run only while it is still null, so a single
                // factory is ever created.
                ConductorTypeFactory tmp = factoryInstance;
                if (null == tmp)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ConductorTypeFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        private static ConductorTypeFactory factoryInstance = null;
        /// <summary>
        /// Used only to serialize the creation of factoryInstance.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ConductorTypeFactory : DjineeFactory<ConductorType>
        {                             
            /// <summary>
            /// Wraps a non-zero handle in a new ConductorType, which releases it in its finalizer.
            /// </summary>
            internal override ConductorType CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ConductorType(native);
            }
        }

        /// <summary>
        /// Type handle owned by this wrapper until the finalizer releases it and zeroes it.
        /// </summary>
        internal  nint instance = IntPtr.Zero;
        internal ConductorType(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~ConductorType()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ConductorType_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
