/*
 * Wraps a native bridge pier setting handle. The nested factory's Get looks a pier setting up by
 * Guid within a resource manager. Instance methods read and set its prototype Guid, reset it,
 * create a ParameterMapping, report its ObjectID and Guid, and query or change its state through
 * CanImport, IsUpToDate, TryUpdate and Invalidate. The IsType_/AsType_ pairs ask native code
 * whether the object is also a CompProperties, DomainObject or CompUpdatable, and return a wrapper
 * of that type. Each method passes the handle to Djinee and keeps this object alive until the call
 * returns. The finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK {
    public class BridgePierSetting
    {
        public Guid GetPrototyp()
        {
            // Guid results are wrapped directly with new instead of going through a factory, so
            // each call produces a separate Guid object. A zero pointer gives null.
            IntPtr __result0 = (Djinee.BridgePierSetting_GetPrototyp((this.instance)));
            Guid __ret  = ((System.IntPtr.Zero != __result0) ? new Guid(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void SetPrototyp(Guid guid)
        {
            // guid has no null-to-zero mapping: a null guid throws NullReferenceException here,
            // before native code sees it.
            IntPtr guidAsIntPtr = (guid).instance;
            Djinee.BridgePierSetting_SetPrototyp_Guid((this.instance), guidAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((Guid)guid);
        }
        public void Reset()
        {
            Djinee.BridgePierSetting_Reset((this.instance));
            System.GC.KeepAlive(this);
        }
        public ParameterMapping CreateMapping()
        {
            // A zero result returns null. Otherwise ParameterMapping.Factory.Get reuses any
            // existing wrapper for the same pointer, and in that case the surplus reference from
            // this call is released.
            IntPtr __result0 = (Djinee.BridgePierSetting_CreateMapping((this.instance)));
            ParameterMapping __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_13 = false;
                __ret  = ParameterMapping.Factory.Get(out alreadyExists_13, __result0);
                if (alreadyExists_13) { Djinee.ParameterMapping_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public ObjectID GetObjectID()
        {
            IntPtr __result0 = (Djinee.BridgePierSetting_GetObjectID((this.instance)));
            // Same rule as GetPrototyp: a nonzero pointer gets a new ObjectID wrapper, and zero
            // gives null.
            ObjectID __ret  = ((System.IntPtr.Zero != __result0) ? new ObjectID(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Guid GetGuid()
        {
            IntPtr __result0 = (Djinee.BridgePierSetting_GetGuid((this.instance)));
            Guid __ret  = ((System.IntPtr.Zero != __result0) ? new Guid(__result0) : null);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool CanImport()
        {
            bool __ret = (bool)(Djinee.BridgePierSetting_CanImport((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsUpToDate()
        {
            bool __ret = (bool)(Djinee.BridgePierSetting_IsUpToDate((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool TryUpdate()
        {
            // Unlike IsUpToDate, which only reads the state, this asks native code to update and
            // returns its bool unchanged.
            bool __ret = (bool)(Djinee.BridgePierSetting_TryUpdate((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void Invalidate()
        {
            Djinee.BridgePierSetting_Invalidate((this.instance));
            System.GC.KeepAlive(this);
        }
        public bool IsType_CompProperties()
        {
            bool __ret = (bool)(Djinee.BridgePierSetting_IsType_CompProperties((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public CompProperties AsType_CompProperties()
        {
            // A zero pointer from native code yields null. A nonzero one goes through
            // CompProperties.Factory, so an existing wrapper is reused and the duplicate reference
            // released.
            IntPtr __result0 = (Djinee.BridgePierSetting_AsType_CompProperties((this.instance)));
            CompProperties __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_14 = false;
                __ret  = CompProperties.Factory.Get(out alreadyExists_14, __result0);
                if (alreadyExists_14) { Djinee.CompProperties_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsType_DomainObject()
        {
            bool __ret = (bool)(Djinee.BridgePierSetting_IsType_DomainObject((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public DomainObject AsType_DomainObject()
        {
            // Same null and reuse rules as AsType_CompProperties, applied to DomainObject
            // wrappers.
            IntPtr __result0 = (Djinee.BridgePierSetting_AsType_DomainObject((this.instance)));
            DomainObject __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_15 = false;
                __ret  = DomainObject.Factory.Get(out alreadyExists_15, __result0);
                if (alreadyExists_15) { Djinee.DomainObject_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool IsType_CompUpdatable()
        {
            bool __ret = (bool)(Djinee.BridgePierSetting_IsType_CompUpdatable((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public CompUpdatable AsType_CompUpdatable()
        {
            // Same null and reuse rules again, for CompUpdatable wrappers.
            IntPtr __result0 = (Djinee.BridgePierSetting_AsType_CompUpdatable((this.instance)));
            CompUpdatable __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_16 = false;
                __ret  = CompUpdatable.Factory.Get(out alreadyExists_16, __result0);
                if (alreadyExists_16) { Djinee.CompUpdatable_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is zeroed only by the finalizer after release.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal BridgePierSetting(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static BridgePierSettingFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class BridgePierSettingFactory : DjineeFactory<BridgePierSetting>
        {
            /// <summary>
            /// id is required, and a null id throws NullReferenceException on the .instance read. A
            /// null resourceManager is sent as a zero handle. A zero result returns null.
            /// </summary>
            public BridgePierSetting Get(Guid id, ResourceManager resourceManager)
            {
                IntPtr idAsIntPtr = (id).instance;
                IntPtr resourceManagerAsIntPtr = (resourceManager != null) ? (resourceManager).instance : System.IntPtr.Zero;
                IntPtr __result0 = (Djinee.BridgePierSetting_Factory_Get_Guid_ResourceManager(idAsIntPtr, resourceManagerAsIntPtr));
                BridgePierSetting __ret;
                if (System.IntPtr.Zero == __result0) { __ret  = null; }
                else {
                    bool alreadyExists_17 = false;
                    // When a wrapper for this pointer already exists, it is returned and the
                    // reference just received is released. This leaves one release per wrapper,
                    // done in its finalizer.
                    __ret  = BridgePierSetting.Factory.Get(out alreadyExists_17, __result0);
                    if (alreadyExists_17) { Djinee.BridgePierSetting_Release(__result0); }
                }
                System.GC.KeepAlive((Guid)id);
                System.GC.KeepAlive((ResourceManager)resourceManager);
                return __ret;
            }

            /// <summary>
            /// Override of DjineeFactory that wraps a nonzero handle in a new BridgePierSetting. It
            /// asserts that the handle is nonzero.
            /// </summary>
            internal override BridgePierSetting CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new BridgePierSetting(native);
            }
        }

        public static BridgePierSettingFactory Factory { get {
            // Lock-free read first. Only when the field is still null is the write lock taken and
            // the field checked again, so at most one factory is stored.
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new BridgePierSettingFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        /// <summary>
        /// Releases the native handle once and zeroes the field, so a wrapper whose handle is
        /// already zero makes no native call.
        /// </summary>
        ~BridgePierSetting() {
            if (System.IntPtr.Zero != instance) {
                Djinee.BridgePierSetting_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
