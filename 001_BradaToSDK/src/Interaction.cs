namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> Indication that a spatial manifestation is in use, and how.</para>
    /// </summary>
    public class Interaction
    {
        /// <summary>
        /// <para> returns true while interaction is ongoing</para>
        /// </summary>
        public bool IsMoving()
        {
            // The handle is raw; KeepAlive prevents finalization during the call.
            var __ret =  Djinee.Interaction_IsMoving(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public bool IsType_Interaction()
        {
            var __ret =  Djinee.Interaction_IsType_Interaction(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public Interaction AsType_Interaction()
        {
            // A zero pointer gives null. An existing wrapper for the same pointer may be returned
            // instead of a new one.
            var __ret =  Djinee.Interaction_AsType_Interaction(instance);
            Interaction __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                // This is the class's own Factory, so the wrapper is tracked alongside the others.
                __result0 = Factory.Get(out found, native);
                // The engine's extra reference is released only when an existing wrapper already had its own.
                if (found)
                    Djinee.Interaction_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_ReachExtenderAction()
        {
            var __ret =  Djinee.Interaction_IsType_ReachExtenderAction(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public ReachExtenderAction AsType_ReachExtenderAction()
        {
            // Null when this interaction is not a reach-extender action; use
            // IsType_ReachExtenderAction to test first.
            var __ret =  Djinee.Interaction_AsType_ReachExtenderAction(instance);
            ReachExtenderAction __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = ReachExtenderAction.Factory.Get(out found, native);
                if (found)
                    Djinee.ReachExtenderAction_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        private static InteractionFactory factoryInstance = null;
        /// <summary>
        /// Only the write lock is used, serialising one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static InteractionFactory Factory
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
                        factoryInstance = new InteractionFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class InteractionFactory : DjineeFactory<Interaction>
        {
            #region Object marshalling
            
            /// <summary>
            /// Interactions have no public creation method here; wrappers come only from native
            /// pointers.
            /// </summary>
            internal override Interaction CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Interaction(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Interaction"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal Interaction (System.IntPtr native)
        {
            // A live handle is required for the finalizer to release.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// Releases the single owned reference; zeroing the field prevents a double release.
        /// </summary>
        ~Interaction()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Interaction_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
