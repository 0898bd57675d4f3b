namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// Wrapper for a native iso-generator object. Unlike the surface objects it exposes a shape
    /// facet and no mesh facet.
    /// </summary>
    public class IsoGeneratorObject
    {
        /// <summary>
        /// <para> It must be consistent with GetGuid().</para>
        /// </summary>
        /// <returns>
        /// <para> Object ID defining class of this object.</para>
        /// </returns>
        public ObjectID GetObjectID()
        {
            // The handle is raw; KeepAlive stops finalization mid-call, and a zero pointer becomes
            // null.
            var __ret =  Djinee.IsoGeneratorObject_GetObjectID(instance);
            ObjectID __result0;
            __result0 = __ret == IntPtr.Zero ? null : new ObjectID(__ret);
            GC.KeepAlive(this);
            return __result0;
        }
        
        /// <summary>
        /// <para> Returns identifier of the object. It must be equal to ObjectGuid() argument
        /// passed to Factory().Get().</para>
        /// </summary>
        public Guid GetGuid()
        {
            var __ret =  Djinee.IsoGeneratorObject_GetGuid(instance);
            Guid __result0;
            // A zero pointer gives null.
            __result0 = __ret == IntPtr.Zero ? null : new Guid(__ret);
            GC.KeepAlive(this);
            return __result0;
        }
        
        /// <summary>
        /// <para> Tests whether import action can be performed now.</para>
        /// </summary>
        public bool CanImport()
        {
            var __ret =  Djinee.IsoGeneratorObject_CanImport(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Tests whether object representation is actual.</para>
        /// </summary>
        public bool IsUpToDate()
        {
            var __ret =  Djinee.IsoGeneratorObject_IsUpToDate(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Performs blocking update of the object representation. Maximum time to block is provided via maximum
        /// time as context property. Update of time lapsed is reported via progress. Returns true if
        /// object is up to date.</para>
        /// </summary>
        public bool TryUpdate()
        {
            // Blocks for up to the context's maximum time and returns true when the object is
            // current.
            var __ret =  Djinee.IsoGeneratorObject_TryUpdate(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Marks that update must be performed due to detected relevant changes in context.
        /// Immediate update is NOT performed, use TryUpdate() to do so.</para>
        /// </summary>
        public void Invalidate()
        {
             // Only marks the object as stale; call TryUpdate to rebuild.
             Djinee.IsoGeneratorObject_Invalidate(instance);
            GC.KeepAlive(this);
        }
        
        public bool IsType_CompProperties()
        {
            var __ret =  Djinee.IsoGeneratorObject_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompProperties AsType_CompProperties()
        {
            // A zero pointer means the facet is absent.
            var __ret =  Djinee.IsoGeneratorObject_AsType_CompProperties(instance);
            CompProperties __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CompProperties.Factory.Get(out found, native);
                // An existing wrapper holds its own reference, so the engine's returned reference is
                // released to balance the count.
                if (found)
                    Djinee.CompProperties_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_DomainObject()
        {
            var __ret =  Djinee.IsoGeneratorObject_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public DomainObject AsType_DomainObject()
        {
            // Null when absent; the engine reference is released when an existing wrapper was reused.
            var __ret =  Djinee.IsoGeneratorObject_AsType_DomainObject(instance);
            DomainObject __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = DomainObject.Factory.Get(out found, native);
                if (found)
                    Djinee.DomainObject_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_CompUpdatable()
        {
            var __ret =  Djinee.IsoGeneratorObject_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompUpdatable AsType_CompUpdatable()
        {
            // Null when there is no updatable facet.
            var __ret =  Djinee.IsoGeneratorObject_AsType_CompUpdatable(instance);
            CompUpdatable __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CompUpdatable.Factory.Get(out found, native);
                if (found)
                    Djinee.CompUpdatable_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_CompShapeObject()
        {
            var __ret =  Djinee.IsoGeneratorObject_IsType_CompShapeObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompShapeObject AsType_CompShapeObject()
        {
            // Null when there is no shape facet; the same release-on-reuse rule applies.
            var __ret =  Djinee.IsoGeneratorObject_AsType_CompShapeObject(instance);
            CompShapeObject __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CompShapeObject.Factory.Get(out found, native);
                if (found)
                    Djinee.CompShapeObject_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        private static IsoGeneratorObjectFactory factoryInstance = null;
        /// <summary>
        /// Only the write lock is used, serialising one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static IsoGeneratorObjectFactory Factory
        {
            get
            {
                // Double-checked so only one factory is ever created.
                if (factoryInstance == null)
                {
                    // A throw before ExitWriteLock leaves the lock held.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new IsoGeneratorObjectFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class IsoGeneratorObjectFactory : DjineeFactory<IsoGeneratorObject>
        {
            /// <summary>
            /// <para> Creates managed object for given id and name.</para>
            /// </summary>
            public IsoGeneratorObject Get(Guid id, UString name)
            {
                // A null id or name throws before the native call.
                var __arg0 = id.instance;
                var __arg1 = name.instance;
                var __ret =  Djinee.IsoGeneratorObject_Factory_Get_Guid_UString(__arg0, __arg1);
                IsoGeneratorObject __result0;
                if (__ret == IntPtr.Zero) __result0 = null;
                else
                {
                    var native = __ret;
                    bool found;
                    // Routed through the shared singleton so wrappers stay unique per pointer.
                    __result0 = IsoGeneratorObject.Factory.Get(out found, native);
                    if (found)
                        Djinee.IsoGeneratorObject_Release(native);
                }
                // Keeps the argument handles valid during the call.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return __result0;
            }
            
            #region Object marshalling
            
            internal override IsoGeneratorObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new IsoGeneratorObject(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IsoGeneratorObject"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal IsoGeneratorObject (System.IntPtr native)
        {
            // The wrapper must own a live handle for the finalizer to release.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// Releases the one owned reference; zeroing the field prevents a second release.
        /// </summary>
        ~IsoGeneratorObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.IsoGeneratorObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
