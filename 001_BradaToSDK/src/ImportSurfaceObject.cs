namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> A 3D object that provides surface to be imported from various sources. Upon import triggers
    /// specific behavior of the source and produces object that serves as 3D representation of
    /// source interpolated or composed out of 2D info.</para>
    /// </summary>
    public class ImportSurfaceObject
    {
        /// <summary>
        /// <para> It must be consistent with GetGuid().</para>
        /// </summary>
        /// <returns>
        /// <para> Object ID defining class of this object.</para>
        /// </returns>
        public ObjectID GetObjectID()
        {
            // The native handle is passed as a raw pointer, so nothing else keeps this wrapper
            // reachable during the call; the KeepAlive below holds it until the call returns.
            var __ret =  Djinee.ImportSurfaceObject_GetObjectID(instance);
            ObjectID __result0;
            // A zero pointer from the engine maps to null, so callers must expect null rather than
            // an ObjectID wrapping nothing.
            __result0 = __ret == IntPtr.Zero ? null : new ObjectID(__ret);
            // Without this, the finalizer could release the native instance while the native call
            // above is still using it.
            GC.KeepAlive(this);
            return __result0;
        }
        
        /// <summary>
        /// <para> Returns identifier of the object. It must be equal to ObjectGuid() argument
        /// passed to Factory().Get().</para>
        /// </summary>
        public Guid GetGuid()
        {
            var __ret =  Djinee.ImportSurfaceObject_GetGuid(instance);
            Guid __result0;
            // A zero pointer yields null here; callers comparing with the Guid passed to
            // Factory.Get must handle that case.
            __result0 = __ret == IntPtr.Zero ? null : new Guid(__ret);
            GC.KeepAlive(this);
            return __result0;
        }
        
        /// <summary>
        /// <para> Tests whether import action can be performed now.</para>
        /// </summary>
        public bool CanImport()
        {
            var __ret =  Djinee.ImportSurfaceObject_CanImport(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Tests whether object representation is actual.</para>
        /// </summary>
        public bool IsUpToDate()
        {
            var __ret =  Djinee.ImportSurfaceObject_IsUpToDate(instance);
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
            // This call blocks for up to the maximum time set in the context, so avoid calling it
            // on a thread that must stay responsive.
            var __ret =  Djinee.ImportSurfaceObject_TryUpdate(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        /// <summary>
        /// <para> Marks that update must be performed due to detected relevant changes in context.
        /// Immediate update is NOT performed, use TryUpdate() to do so.</para>
        /// </summary>
        public void Invalidate()
        {
             // Only flags the object as stale; IsUpToDate will report the change, but nothing is
             // rebuilt until TryUpdate runs.
             Djinee.ImportSurfaceObject_Invalidate(instance);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Check this before AsType_CompProperties when a null result would be ambiguous.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var __ret =  Djinee.ImportSurfaceObject_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompProperties AsType_CompProperties()
        {
            // Yields a zero pointer when the object does not expose this facet, and that is
            // returned as null.
            var __ret =  Djinee.ImportSurfaceObject_AsType_CompProperties(instance);
            CompProperties __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                // The factory either reuses an existing wrapper for this native pointer or creates
                // a new one.
                __result0 = CompProperties.Factory.Get(out found, native);
                // An already existing wrapper holds its own reference from its constructor path, so
                // the extra reference handed back by the engine is released here to keep the count
                // balanced; dropping this release leaks the native facet.
                if (found)
                    Djinee.CompProperties_Release(native);
            }
            // Keeps this wrapper alive until the facet has been fully wrapped.
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_DomainObject()
        {
            var __ret =  Djinee.ImportSurfaceObject_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public DomainObject AsType_DomainObject()
        {
            // Same ownership pattern as AsType_CompProperties: null when the facet is absent, and
            // the engine reference is released when an existing wrapper was reused.
            var __ret =  Djinee.ImportSurfaceObject_AsType_DomainObject(instance);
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
            var __ret =  Djinee.ImportSurfaceObject_IsType_CompMeshObject(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompMeshObject AsType_CompMeshObject()
        {
            // Null when the object has no mesh facet.
            var __ret =  Djinee.ImportSurfaceObject_AsType_CompMeshObject(instance);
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
            var __ret =  Djinee.ImportSurfaceObject_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompUpdatable AsType_CompUpdatable()
        {
            // Null when the object has no updatable facet.
            var __ret =  Djinee.ImportSurfaceObject_AsType_CompUpdatable(instance);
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
        
        private static ImportSurfaceObjectFactory factoryInstance = null;
        /// <summary>
        /// Although this is a reader-writer lock, only the write lock is used, so it acts as a
        /// plain mutex around the one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static ImportSurfaceObjectFactory Factory
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the factory exists,
                // and the inner test stops a second thread that was waiting on the lock from
                // creating another factory.
                if (factoryInstance == null)
                {
                    // If the constructor below throws, ExitWriteLock is never reached and later
                    // callers block.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ImportSurfaceObjectFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class ImportSurfaceObjectFactory : DjineeFactory<ImportSurfaceObject>
        {
            /// <summary>
            /// <para> Creates managed object for given id and name.</para>
            /// </summary>
            public ImportSurfaceObject Get(Guid id, UString name)
            {
                // Both arguments must be non-null; dereferencing a null id or name throws before
                // the native call is made.
                var __arg0 = id.instance;
                var __arg1 = name.instance;
                // Returns a zero pointer when the engine cannot produce an object for this id and
                // name, and the method then returns null.
                var __ret =  Djinee.ImportSurfaceObject_Factory_Get_Guid_UString(__arg0, __arg1);
                ImportSurfaceObject __result0;
                if (__ret == IntPtr.Zero) __result0 = null;
                else
                {
                    var native = __ret;
                    bool found;
                    // This goes through the shared Factory singleton rather than this instance, so
                    // all wrappers for one native pointer are tracked in the same place.
                    __result0 = ImportSurfaceObject.Factory.Get(out found, native);
                    if (found)
                        Djinee.ImportSurfaceObject_Release(native);
                }
                // Keeps id and name alive until the native call has finished reading their
                // handles.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return __result0;
            }
            
            #region Object marshalling
            
            /// <summary>
            /// Called only by the base factory when no wrapper exists yet for the pointer.
            /// </summary>
            internal override ImportSurfaceObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ImportSurfaceObject(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportSurfaceObject"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal ImportSurfaceObject (System.IntPtr native)
        {
            // Every wrapper must own a live native handle; the finalizer relies on this.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// The finalizer releases the wrapper's own native reference once. Zeroing the field stops
        /// a second release if the finalizer runs again.
        /// </summary>
        ~ImportSurfaceObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ImportSurfaceObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Zero only before construction or after finalization.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
