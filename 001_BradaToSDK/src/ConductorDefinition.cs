/*
 * Wraps a native conductor-definition handle and forwards each request to a Djinee function:
 * identity lookups, reading, creating and writing BIM data against a BIMStorageManager, and
 * IsType/AsType checks for the CompProperties, DomainObject and CompBIM views. ObjectID and Guid
 * results are wrapped anew on every call. BIMObject and AsType results pass through their type's
 * factory, and the returned handle is released again when that factory already had a wrapper. One
 * lazily built ConductorDefinitionFactory, shared by all callers, both creates definitions from a
 * Guid and a name and wraps definition handles returned elsewhere, such as by ConductorType.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Contains conductor information, that is the same between all conductors of the same type.
    /// </summary>
    public class ConductorDefinition
    {
        /// <summary>
        /// Returns the ObjectID of the element corresponding to the conductor.
        /// </summary>
        /// <returns>The ObjectID</returns>
        public ObjectID GetObjectID()
        {
            nint retVal_n = Djinee.ConductorDefinition_GetObjectID(instance);

            // A zero handle gives null; otherwise a new ObjectID is built on every call, so two
            // calls return distinct objects.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new ObjectID(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Returns the guid of the element corresponding to the conductor.
        /// </summary>
        /// <returns>The guid fo the element</returns>
        public Guid GetGuid()
        {
            nint retVal_n = Djinee.ConductorDefinition_GetGuid(instance);

            // Same shape as GetObjectID: no factory lookup, a fresh Guid on each call, and null
            // for a zero handle.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new Guid(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Tries to retrieve the BIMObject of the conductor in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to search the BIM information</param>
        /// <returns>The BIM object, if it exists</returns>
        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager is forwarded as a zero handle rather than rejected here.
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            nint retVal_n = Djinee.ConductorDefinition_TryGetBIMObject_BIMStorageManager(instance, manager_n);

            BIMObject retVal_m;
            // A zero handle, meaning nothing exists for this manager, becomes null instead of an
            // exception.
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
            // The manager is kept alive too, because the native call received only its raw handle.
            if (manager != null) GC.KeepAlive(manager);;

            return retVal_m;
        }

        /// <summary>
        /// Gets / Creates the BIMObject of the conductor in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to create the BIM information</param>
        /// <returns>The BIM object</returns>
        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            nint retVal_n = Djinee.ConductorDefinition_GetOrCreateBIMObject_BIMStorageManager(instance, manager_n);

            BIMObject retVal_m;
            // A zero handle still maps to null here, exactly as in TryGetBIMObject.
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

            // A null bimObject is sent as a zero handle.
            Djinee.ConductorDefinition_WriteBIMObject_BIMObject(instance, bimObject_n);
            GC.KeepAlive(this);
            if (bimObject != null) GC.KeepAlive(bimObject);;
        }

        public bool IsType_CompProperties()
        {
                        
            // Only reports the native answer and makes no wrapper. AsType_CompProperties, by
            // contrast, returns null whenever its native call yields a zero handle.
            var retVal_n = Djinee.ConductorDefinition_IsType_CompProperties(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompProperties AsType_CompProperties()
        {
            nint retVal_n = Djinee.ConductorDefinition_AsType_CompProperties(instance);

            CompProperties retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompProperties.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // As with BIMObject, a handle the factory had already wrapped is released right
                // away, and the wrapper the factory returned is handed back.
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
                        
            var retVal_n = Djinee.ConductorDefinition_IsType_DomainObject(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public DomainObject AsType_DomainObject()
        {
            nint retVal_n = Djinee.ConductorDefinition_AsType_DomainObject(instance);

            DomainObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = DomainObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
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
                        
            var retVal_n = Djinee.ConductorDefinition_IsType_CompBIM(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompBIM AsType_CompBIM()
        {
            nint retVal_n = Djinee.ConductorDefinition_AsType_CompBIM(instance);

            CompBIM retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompBIM.Factory.Get(out retVal_alreadyExisted, retVal_n);
                if (retVal_alreadyExisted) Djinee.CompBIM_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// The first read takes no lock. Only while the factory is still null does a caller take
        /// the write lock and check again, so racing first callers create a single factory and
        /// later callers never touch the lock.
        /// </summary>
        public static ConductorDefinitionFactory Factory
        {
            get
            {
                ConductorDefinitionFactory tmp = factoryInstance;
                if (null == tmp)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ConductorDefinitionFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        private static ConductorDefinitionFactory factoryInstance = null;
        /// <summary>
        /// Guards only the creation of factoryInstance in the Factory getter.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ConductorDefinitionFactory : DjineeFactory<ConductorDefinition>
        {                                                                            
            /// <summary>
            /// Both arguments are dereferenced without a null check, so a null id or name throws
            /// NullReferenceException before the native call. A zero result handle gives null.
            /// </summary>
            public ConductorDefinition Get(Guid id, UString name)
            {
                nint id_n = id.instance;
                nint name_n = name.instance;
                nint instance_n = Djinee.ConductorDefinition_Factory_Get_Guid_UString(id_n, name_n); 
                ConductorDefinition instance_m;
                if (IntPtr.Zero != instance_n)
                {
                    bool alreadyExisted;
                    // Goes through the shared Factory and the Get(out, handle) overload inherited
                    // from DjineeFactory, not through this method.
                    instance_m = ConductorDefinition.Factory.Get(out alreadyExisted, instance_n);
                    if (alreadyExisted) Djinee.ConductorDefinition_Release(instance_n);
                }
                else
                {
                    instance_m = null;
                }
                // id and name stay reachable until the native call that read their raw handles has
                // returned.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return instance_m;
            }
            /// <summary>
            /// Builds a new ConductorDefinition that takes ownership of a non-zero handle; its
            /// finalizer releases it.
            /// </summary>
            internal override ConductorDefinition CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ConductorDefinition(native);
            }
        }

        internal  nint instance = IntPtr.Zero;
        internal ConductorDefinition(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~ConductorDefinition()
        {
            // Releases the handle only if it is still non-zero and zeroes it afterwards, so it is
            // never released twice from here.
            if (IntPtr.Zero != instance)
            {
                Djinee.ConductorDefinition_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
