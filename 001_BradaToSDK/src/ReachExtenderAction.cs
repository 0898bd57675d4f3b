namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> An agent acting on a ReachExtender spatial manifestation. Would be interpreted
    /// as an input into animation.</para>
    /// </summary>
    public class ReachExtenderAction
    {
        /// <summary>
        /// <para> indication of acquisition of manipulation trigger, pass in mouse down</para>
        /// </summary>
        public void Grab(HitTestLineSegment mouseRayInWorld)
        {
            // The order is Grab on mouse down, Drag on each move, then Drop on mouse up or cancel.
            // A null ray throws here, before the native call.
            var __arg0 = mouseRayInWorld.instance;
             Djinee.ReachExtenderAction_Grab_HitTestLineSegment(instance, __arg0);
            // Both this and the ray must stay alive while the engine reads their handles.
            GC.KeepAlive(this);
            GC.KeepAlive(mouseRayInWorld);
        }
        
        /// <summary>
        /// <para> begin/increment of moving action by dragging with manipulating
        /// the target, pass in mouse move</para>
        /// </summary>
        public void Drag(HitTestLineSegment mouseRayInWorld)
        {
            // Call this only after Grab; IsMoving reports whether the interaction is still in
            // progress.
            var __arg0 = mouseRayInWorld.instance;
             Djinee.ReachExtenderAction_Drag_HitTestLineSegment(instance, __arg0);
            GC.KeepAlive(this);
            GC.KeepAlive(mouseRayInWorld);
        }
        
        /// <summary>
        /// <para> ends action, pass in mouse up or cancellation (esc)</para>
        /// </summary>
        public void Drop(HitTestLineSegment mouseRayInWorld)
        {
            // Ends the action for mouse up and for cancellation alike, so a cancel also needs the
            // current ray.
            var __arg0 = mouseRayInWorld.instance;
             Djinee.ReachExtenderAction_Drop_HitTestLineSegment(instance, __arg0);
            GC.KeepAlive(this);
            GC.KeepAlive(mouseRayInWorld);
        }
        
        /// <summary>
        /// <para> returns true while interaction is ongoing</para>
        /// </summary>
        public bool IsMoving()
        {
            var __ret =  Djinee.ReachExtenderAction_IsMoving(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public bool IsType_Interaction()
        {
            var __ret =  Djinee.ReachExtenderAction_IsType_Interaction(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public Interaction AsType_Interaction()
        {
            // A zero pointer gives null; otherwise an existing Interaction wrapper may be reused.
            var __ret =  Djinee.ReachExtenderAction_AsType_Interaction(instance);
            Interaction __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = Interaction.Factory.Get(out found, native);
                // The engine reference is released only when a reused wrapper already has its own.
                if (found)
                    Djinee.Interaction_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        private static ReachExtenderActionFactory factoryInstance = null;
        /// <summary>
        /// Only the write lock is used, serialising one-time creation.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static ReachExtenderActionFactory Factory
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
                        factoryInstance = new ReachExtenderActionFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class ReachExtenderActionFactory : DjineeFactory<ReachExtenderAction>
        {
            #region Object marshalling
            
            /// <summary>
            /// Actions come only from native pointers, such as those returned by
            /// TryHit3DInteraction.
            /// </summary>
            internal override ReachExtenderAction CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ReachExtenderAction(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ReachExtenderAction"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal ReachExtenderAction (System.IntPtr native)
        {
            // A live handle is required for the finalizer to release.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        /// <summary>
        /// Releases the owned reference once; zeroing the field prevents repeats.
        /// </summary>
        ~ReachExtenderAction()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ReachExtenderAction_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
