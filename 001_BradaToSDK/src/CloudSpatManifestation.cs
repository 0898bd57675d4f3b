namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> in a computation graph, a 3D mesh providing a specific type of user interaction.</para>
    /// </summary>
    public class CloudSpatManifestation
    {
        /// <summary>
        /// <para> may provide an agent for cursor ray profiles that hit this object</para>
        /// </summary>
        public ReachExtenderAction TryHit3DInteraction(MatrixD44 worldToScreen, HitTestLineSegment mouseRayInWorld)
        {
            var __arg0 = worldToScreen.instance;
            var __arg1 = mouseRayInWorld.instance;
            // A zero pointer means no interactive part was hit, and the method returns null.
            var __ret =  Djinee.CloudSpatManifestation_TryHit3DInteraction_MatrixD44_HitTestLineSegment(instance, __arg0, __arg1);
            ReachExtenderAction __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = ReachExtenderAction.Factory.Get(out found, native);
                // The engine reference is released only when an existing wrapper already has its own.
                if (found)
                    Djinee.ReachExtenderAction_Release(native);
            }
            // The handles must stay valid until the native call returns.
            GC.KeepAlive(this);
            GC.KeepAlive(worldToScreen);
            GC.KeepAlive(mouseRayInWorld);
            return __result0;
        }
        
        public bool IsType_CompInteractive()
        {
            var __ret =  Djinee.CloudSpatManifestation_IsType_CompInteractive(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompInteractive AsType_CompInteractive()
        {
            // Null when the cast fails.
            var __ret =  Djinee.CloudSpatManifestation_AsType_CompInteractive(instance);
            CompInteractive __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CompInteractive.Factory.Get(out found, native);
                if (found)
                    Djinee.CompInteractive_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        private static CloudSpatManifestationFactory factoryInstance = null;
        /// <summary>
        /// Only the write lock is used, serialising one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static CloudSpatManifestationFactory Factory
        {
            get
            {
                // Double-checked so only one factory is created.
                if (factoryInstance == null)
                {
                    // A throw before ExitWriteLock leaves the lock held.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new CloudSpatManifestationFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class CloudSpatManifestationFactory : DjineeFactory<CloudSpatManifestation>
        {
            /// <summary>
            /// <para> use spatsencil model to produce computation graph invocation; null model causes
            /// deferred construction of most of the computation graph.</para>
            /// </summary>
            public CloudSpatManifestation Get(SpatSencil model)
            {
                // Unlike other factories, a null model is allowed and is passed to the engine as a
                // zero pointer, which defers building most of the graph.
                var __arg0 = model != null ? model.instance : System.IntPtr.Zero;
                // A zero pointer results in null.
                var __ret =  Djinee.CloudSpatManifestation_Factory_Get_SpatSencil(__arg0);
                CloudSpatManifestation __result0;
                if (__ret == IntPtr.Zero) __result0 = null;
                else
                {
                    var native = __ret;
                    bool found;
                    // Routed through the shared singleton to keep wrappers unique per pointer.
                    __result0 = CloudSpatManifestation.Factory.Get(out found, native);
                    if (found)
                        Djinee.CloudSpatManifestation_Release(native);
                }
                // KeepAlive is only needed when a model handle was actually passed.
                if (model != null) GC.KeepAlive(model);
                return __result0;
            }
            
            #region Object marshalling
            
            /// <summary>
            /// Created only when no wrapper yet exists for the pointer.
            /// </summary>
            internal override CloudSpatManifestation CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CloudSpatManifestation(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CloudSpatManifestation"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal CloudSpatManifestation (System.IntPtr native)
        {
            // A live handle is required for the finalizer to release.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// Releases the owned reference once; zeroing the field prevents a second release.
        /// </summary>
        ~CloudSpatManifestation()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CloudSpatManifestation_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
