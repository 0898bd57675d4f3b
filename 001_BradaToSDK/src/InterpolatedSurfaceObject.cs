namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> A 3D object that provides surface to be imported from various sources. Upon import triggers
    /// specific behavior of the source and produces object that serves as 3D representation of
    /// source interpolated or composed out of 2D info.</para>
    /// </summary>
    public class InterpolatedSurfaceObject
    {
        /// <summary>
        /// <para> It must be consistent with GetGuid().</para>
        /// </summary>
        /// <returns>
        /// <para> Object ID defining class of this object.</para>
        /// </returns>
        public ObjectID GetObjectID()
        {
            // The handle is raw, so KeepAlive below stops finalization during the call; a zero
            // pointer becomes null.
            var __ret =  Djinee.InterpolatedSurfaceObject_GetObjectID(instance);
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
            var __ret =  Djinee.InterpolatedSurfaceObject_GetGuid(instance);
            Guid __result0;
            // A zero pointer gives null; it must match the Guid passed to Factory.Get.
            __result0 = __ret == IntPtr.Zero ? null : new Guid(__ret);
            GC.KeepAlive(this);
            return __result0;
        }
        
        /// <summary>
        /// <para> Tests whether import action can be performed now.</para>
        /// </summary>
        public bool CanImport()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_CanImport(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Tests whether object representation is actual.</para>
        /// </summary>
        public bool IsUpToDate()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_IsUpToDate(instance);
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
            // Blocks for up to the context's maximum time and returns true only when the
            // representation is current.
            var __ret =  Djinee.InterpolatedSurfaceObject_TryUpdate(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Marks that update must be performed due to detected relevant changes in context.
        /// Immediate update is NOT performed, use TryUpdate() to do so.</para>
        /// </summary>
        public void Invalidate()
        {
             // Only marks the object as stale; TryUpdate performs the rebuild.
             Djinee.InterpolatedSurfaceObject_Invalidate(instance);
            GC.KeepAlive(this);
        }
        
        public bool IsType_CompProperties()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompProperties AsType_CompProperties()
        {
            // A zero pointer means the facet is absent and is returned as null.
            var __ret =  Djinee.InterpolatedSurfaceObject_AsType_CompProperties(instance);
            CompProperties __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                // Reuses or creates the wrapper for this pointer.
                __result0 = CompProperties.Factory.Get(out found, native);
                // A reused wrapper holds its own reference, so the engine's returned reference is
                // released to avoid a leak.
                if (found)
                    Djinee.CompProperties_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_DomainObject()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public DomainObject AsType_DomainObject()
        {
            // Same pattern: null when absent, and the engine reference is released when an existing
            // wrapper was reused.
            var __ret =  Djinee.InterpolatedSurfaceObject_AsType_DomainObject(instance);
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
        
        public bool IsType_CompMeshObject()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_IsType_CompMeshObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompMeshObject AsType_CompMeshObject()
        {
            // Null when there is no mesh facet.
            var __ret =  Djinee.InterpolatedSurfaceObject_AsType_CompMeshObject(instance);
            CompMeshObject __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CompMeshObject.Factory.Get(out found, native);
                if (found)
                    Djinee.CompMeshObject_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_CompUpdatable()
        {
            var __ret =  Djinee.InterpolatedSurfaceObject_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompUpdatable AsType_CompUpdatable()
        {
            // Null when there is no updatable facet.
            var __ret =  Djinee.InterpolatedSurfaceObject_AsType_CompUpdatable(instance);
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
        
        private static InterpolatedSurfaceObjectFactory factoryInstance = null;
        /// <summary>
        /// Only the write lock is taken, so this serialises the one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static InterpolatedSurfaceObjectFactory Factory
        {
            get
            {
                // Double-checked: the inner test stops a second creation by a thread that was
                // waiting on the lock.
                if (factoryInstance == null)
                {
                    // A throw before ExitWriteLock leaves the lock held.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new InterpolatedSurfaceObjectFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class InterpolatedSurfaceObjectFactory : DjineeFactory<InterpolatedSurfaceObject>
        {
            /// <summary>
            /// <para> Creates managed object for given id and name.</para>
            /// </summary>
            public InterpolatedSurfaceObject Get(Guid id, UString name)
            {
                // A null id or name throws here, before the native call.
                var __arg0 = id.instance;
                var __arg1 = name.instance;
                // A zero pointer results in null.
                var __ret =  Djinee.InterpolatedSurfaceObject_Factory_Get_Guid_UString(__arg0, __arg1);
                InterpolatedSurfaceObject __result0;
                if (__ret == IntPtr.Zero) __result0 = null;
                else
                {
                    var native = __ret;
                    bool found;
                    // Goes through the shared singleton so one native pointer maps to one tracked
                    // wrapper.
                    __result0 = InterpolatedSurfaceObject.Factory.Get(out found, native);
                    if (found)
                        Djinee.InterpolatedSurfaceObject_Release(native);
                }
                // Keeps the argument handles valid during the native call.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return __result0;
            }
            
            #region Object marshalling
            
            internal override InterpolatedSurfaceObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new InterpolatedSurfaceObject(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolatedSurfaceObject"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal InterpolatedSurfaceObject (System.IntPtr native)
        {
            // The wrapper must hold a live handle, because the finalizer releases it.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// Releases the single owned reference; zeroing the field prevents a double release.
        /// </summary>
        ~InterpolatedSurfaceObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.InterpolatedSurfaceObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
