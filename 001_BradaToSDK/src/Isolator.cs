/*
 * Wraps a native isolator handle. It can obtain an isolator through IsolatorFactory.Get, set and
 * read its IsolatorDefinition, and fetch its ObjectID and Guid. It can also read, create and write
 * BIM data against a BIMStorageManager, and test or convert the isolator to the CompProperties,
 * DomainObject and CompBIM views. Every method hands the instance handle to a Djinee function.
 * Returned handles become fresh ObjectID and Guid wrappers, or for other types pass through that
 * type's factory, with the returned handle released when the factory reports an existing wrapper.
 * The single IsolatorFactory is created lazily behind a write lock and shared by all callers.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Representing an isolator.<br/>
    /// An isolator is an electrical device in a pole.
    /// </summary>
    public class Isolator
    {                             
        /// <summary>
        /// Sets the isolator definition of the isolator.<br/>
        /// The isolator definition cannot be <c>null</c>.
        /// </summary>
        /// <param name="definition">The new isolator definition</param>
        public void SetIsolatorDefinition(IsolatorDefinition definition)
        {
            
            // No check happens on this side; a null definition reaches the native call as a zero
            // handle.
            nint definition_inst = (definition != null) ? (definition.instance) : ((IntPtr.Zero));

            Djinee.Isolator_SetIsolatorDefinition_IsolatorDefinition(instance, definition_inst);
            GC.KeepAlive(this);
            // The definition is kept alive because its raw handle was passed to the native call.
            if (definition != null) GC.KeepAlive(definition);;
        }

        /// <summary>
        /// Returns the isolator definition of the isolator.
        /// </summary>
        /// <returns>The isolator definition. Can be <c>null</c>.</returns>
        public IsolatorDefinition TryGetIsolatorDefinition()
        {
        
            // Each call reads the definition again from the native side; a zero handle becomes
            // null.
            nint retVal_n = Djinee.Isolator_TryGetIsolatorDefinition(instance);

            IsolatorDefinition retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = IsolatorDefinition.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // IsolatorDefinition.Factory may already hold a wrapper for this handle. In that
                // case the extra handle is released and that wrapper is what gets returned.
                if (retVal_alreadyExisted) Djinee.IsolatorDefinition_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Returns the ObjectID of the element corresponding to the isolator.
        /// </summary>
        /// <returns>The ObjectID fo the element</returns>
        public ObjectID GetObjectID()
        {
            nint retVal_n = Djinee.Isolator_GetObjectID(instance);

            // A new ObjectID on each call, or null for a zero handle.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new ObjectID(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Returns the guid of the element corresponding to the isolator.
        /// </summary>
        /// <returns>The guid fo the element</returns>
        public Guid GetGuid()
        {
            nint retVal_n = Djinee.Isolator_GetGuid(instance);

            // Likewise a new Guid on each call, or null for a zero handle.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new Guid(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Tries to retrieve the BIMObject of the isolator in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to search the BIM information</param>
        /// <returns>The BIM object, if it exists</returns>
        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager is not rejected; it is forwarded as a zero handle.
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            nint retVal_n = Djinee.Isolator_TryGetBIMObject_BIMStorageManager(instance, manager_n);

            BIMObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = BIMObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Releases the returned handle only when the BIMObject factory already had a
                // wrapper for it.
                if (retVal_alreadyExisted) Djinee.BIMObject_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);
            // The manager is kept reachable until after the lookup that used its raw handle.
            if (manager != null) GC.KeepAlive(manager);;

            return retVal_m;
        }

        /// <summary>
        /// Gets / Creates the BIMObject of the isolator in the given bim storage manager.
        /// </summary>
        /// <param name="manager">The BIM storage manager in which to create the BIM information</param>
        /// <returns>The BIM object</returns>
        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            nint manager_n = (manager != null) ? (manager.instance) : (IntPtr.Zero);
        
            // Same conversion as TryGetBIMObject, so a zero handle here also comes back as null.
            nint retVal_n = Djinee.Isolator_GetOrCreateBIMObject_BIMStorageManager(instance, manager_n);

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

            // A null bimObject goes through as a zero handle.
            Djinee.Isolator_WriteBIMObject_BIMObject(instance, bimObject_n);
            GC.KeepAlive(this);
            if (bimObject != null) GC.KeepAlive(bimObject);;
        }

        public bool IsType_CompProperties()
        {
                        
            // Only a boolean comes back; AsType_CompProperties gives the wrapper.
            var retVal_n = Djinee.Isolator_IsType_CompProperties(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompProperties AsType_CompProperties()
        {
            nint retVal_n = Djinee.Isolator_AsType_CompProperties(instance);

            CompProperties retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompProperties.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Standard factory lookup, with release of the duplicate handle.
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
                        
            // As with CompProperties, this only asks; no DomainObject wrapper is made.
            var retVal_n = Djinee.Isolator_IsType_DomainObject(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public DomainObject AsType_DomainObject()
        {
            nint retVal_n = Djinee.Isolator_AsType_DomainObject(instance);

            DomainObject retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = DomainObject.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Duplicate DomainObject handles are released the same way.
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
                        
            // Boolean check only; AsType_CompBIM returns null when its native call yields a zero
            // handle.
            var retVal_n = Djinee.Isolator_IsType_CompBIM(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public CompBIM AsType_CompBIM()
        {
            nint retVal_n = Djinee.Isolator_AsType_CompBIM(instance);

            CompBIM retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = CompBIM.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // The CompBIM wrapper comes from its factory, and the handle is released if it was
                // already wrapped.
                if (retVal_alreadyExisted) Djinee.CompBIM_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public static IsolatorFactory Factory
        {
            get
            {
                // No lock is taken once the factory exists. The write lock and the check below run
                // only while it is null, so concurrent first callers still get one shared factory.
                IsolatorFactory tmp = factoryInstance;
                if (null == tmp)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new IsolatorFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        private static IsolatorFactory factoryInstance = null;
        /// <summary>
        /// Serializes only the one-time creation in the Factory getter.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class IsolatorFactory : DjineeFactory<Isolator>
        {                                                                            
            /// <summary>
            /// Asks the native side for an isolator with no arguments and wraps the returned handle
            /// through this shared factory; a zero handle gives null.
            /// </summary>
            public Isolator Get()
            {
                nint instance_n = Djinee.Isolator_Factory_Get(); 
                Isolator instance_m;
                if (IntPtr.Zero != instance_n)
                {
                    bool alreadyExisted;
                    // Calls the inherited Get(out, handle) overload on the shared Factory. No
                    // GC.KeepAlive follows because no managed argument's handle was passed.
                    instance_m = Isolator.Factory.Get(out alreadyExisted, instance_n);
                    if (alreadyExisted) Djinee.Isolator_Release(instance_n);
                }
                else
                {
                    instance_m = null;
                }
                return instance_m;
            }
            /// <summary>
            /// Wraps a non-zero handle in a new Isolator, whose finalizer later releases it.
            /// </summary>
            internal override Isolator CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Isolator(native);
            }
        }

        /// <summary>
        /// Isolator handle owned by this wrapper; the finalizer zeroes it after release so it is
        /// not released twice.
        /// </summary>
        internal  nint instance = IntPtr.Zero;
        internal Isolator(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Isolator()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Isolator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
