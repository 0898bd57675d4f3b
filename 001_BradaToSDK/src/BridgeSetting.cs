/*
 * Wraps a native bridge setting handle; BridgeExporter's factory takes one as input. The nested
 * factory's Get finds a setting by Guid in a resource manager. The instance methods cover the
 * prototype Guid, Reset, CreateMapping, the ObjectID and Guid getters, the CanImport, IsUpToDate,
 * TryUpdate and Invalidate state calls, and IsType_/AsType_ pairs for CompProperties, DomainObject
 * and CompUpdatable. Every method hands this object's handle to Djinee and holds the wrapper alive
 * until native code returns. The finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK {
    public class BridgeSetting
    {
        public Guid GetPrototyp()
        {
            IntPtr __result0 = (Djinee.BridgeSetting_GetPrototyp((this.instance)));
            // A nonzero pointer is wrapped in a fresh Guid with new, without factory lookup. A
            // zero pointer returns null.
            Guid __ret  = ((System.IntPtr.Zero != __result0) ? new Guid(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void SetPrototyp(Guid guid)
        {
            // No null check on guid: passing null throws NullReferenceException before the native
            // call.
            IntPtr guidAsIntPtr = (guid).instance;
            Djinee.BridgeSetting_SetPrototyp_Guid((this.instance), guidAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((Guid)guid);
        }
        public void Reset()
        {
            Djinee.BridgeSetting_Reset((this.instance));
            System.GC.KeepAlive(this);
        }
        public ParameterMapping CreateMapping()
        {
            // The mapping comes back as a raw pointer. Zero gives null, and a pointer that already
            // has a ParameterMapping wrapper reuses it and releases the extra reference.
            IntPtr __result0 = (Djinee.BridgeSetting_CreateMapping((this.instance)));
            ParameterMapping __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_8 = false;
                __ret  = ParameterMapping.Factory.Get(out alreadyExists_8, __result0);
                if (alreadyExists_8) { Djinee.ParameterMapping_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public ObjectID GetObjectID()
        {
            IntPtr __result0 = (Djinee.BridgeSetting_GetObjectID((this.instance)));
            // Built with new like the Guid getters, so two calls give two ObjectID objects, and a
            // zero pointer returns null.
            ObjectID __ret  = ((System.IntPtr.Zero != __result0) ? new ObjectID(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Guid GetGuid()
        {
            IntPtr __result0 = (Djinee.BridgeSetting_GetGuid((this.instance)));
            Guid __ret  = ((System.IntPtr.Zero != __result0) ? new Guid(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool CanImport()
        {
            bool __ret = (bool)(Djinee.BridgeSetting_CanImport((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsUpToDate()
        {
            bool __ret = (bool)(Djinee.BridgeSetting_IsUpToDate((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool TryUpdate()
        {
            // Returns the native bool as is. IsUpToDate only reads the state, while this call asks
            // native code to perform the update.
            bool __ret = (bool)(Djinee.BridgeSetting_TryUpdate((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void Invalidate()
        {
            Djinee.BridgeSetting_Invalidate((this.instance));
            System.GC.KeepAlive(this);
        }
        public bool IsType_CompProperties()
        {
            bool __ret = (bool)(Djinee.BridgeSetting_IsType_CompProperties((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public CompProperties AsType_CompProperties()
        {
            // Converts the native pointer with the usual rules: zero gives null, and a pointer
            // with an existing CompProperties wrapper reuses it and releases this call's
            // reference.
            IntPtr __result0 = (Djinee.BridgeSetting_AsType_CompProperties((this.instance)));
            CompProperties __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_9 = false;
                __ret  = CompProperties.Factory.Get(out alreadyExists_9, __result0);
                if (alreadyExists_9) { Djinee.CompProperties_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsType_DomainObject()
        {
            bool __ret = (bool)(Djinee.BridgeSetting_IsType_DomainObject((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public DomainObject AsType_DomainObject()
        {
            // Same conversion as AsType_CompProperties, applied to DomainObject.
            IntPtr __result0 = (Djinee.BridgeSetting_AsType_DomainObject((this.instance)));
            DomainObject __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_10 = false;
                __ret  = DomainObject.Factory.Get(out alreadyExists_10, __result0);
                if (alreadyExists_10) { Djinee.DomainObject_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsType_CompUpdatable()
        {
            bool __ret = (bool)(Djinee.BridgeSetting_IsType_CompUpdatable((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public CompUpdatable AsType_CompUpdatable()
        {
            // Same conversion again, for CompUpdatable.
            IntPtr __result0 = (Djinee.BridgeSetting_AsType_CompUpdatable((this.instance)));
            CompUpdatable __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_11 = false;
                __ret  = CompUpdatable.Factory.Get(out alreadyExists_11, __result0);
                if (alreadyExists_11) { Djinee.CompUpdatable_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is nonzero from construction until the finalizer
        /// releases and zeroes it.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal BridgeSetting(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static BridgeSettingFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class BridgeSettingFactory : DjineeFactory<BridgeSetting>
        {
            /// <summary>
            /// A null id throws NullReferenceException here, while a null resourceManager becomes a
            /// zero handle. When no setting is returned, the zero pointer gives null.
            /// </summary>
            public BridgeSetting Get(Guid id, ResourceManager resourceManager)
            {
                IntPtr idAsIntPtr = (id).instance;
                IntPtr resourceManagerAsIntPtr = (resourceManager != null) ? (resourceManager).instance : System.IntPtr.Zero;
                IntPtr __result0 = (Djinee.BridgeSetting_Factory_Get_Guid_ResourceManager(idAsIntPtr, resourceManagerAsIntPtr));
                BridgeSetting __ret;
                if (System.IntPtr.Zero == __result0) { __ret  = null; }
                else {
                    bool alreadyExists_12 = false;
                    // If a wrapper for this pointer already exists, it is returned and the newly
                    // received reference is released at once, since that wrapper's finalizer
                    // releases only one.
                    __ret  = BridgeSetting.Factory.Get(out alreadyExists_12, __result0);
                    if (alreadyExists_12) { Djinee.BridgeSetting_Release(__result0); }
                }
                System.GC.KeepAlive((Guid)id);
                System.GC.KeepAlive((ResourceManager)resourceManager);
                return __ret;
            }

            /// <summary>
            /// Override of DjineeFactory that creates a BridgeSetting around a handle asserted to
            /// be nonzero.
            /// </summary>
            internal override BridgeSetting CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new BridgeSetting(native);
            }
        }

        public static BridgeSettingFactory Factory { get {
            // Double-checked lazy creation. Threads that find the field null take the write lock,
            // check again, and only the first one creates the factory.
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new BridgeSettingFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        /// <summary>
        /// Release happens at most once per wrapper, because the handle is zeroed right after it. A
        /// zero handle is skipped.
        /// </summary>
        ~BridgeSetting() {
            if (System.IntPtr.Zero != instance) {
                Djinee.BridgeSetting_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
