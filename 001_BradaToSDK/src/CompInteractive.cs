/*
 * CompInteractive wraps a native engine handle held in instance and sends each call through Djinee
 * with that pointer. Any pointer the engine returns is turned into a managed wrapper: zero becomes
 * null, and otherwise the type's shared Factory supplies a wrapper for the pointer. If Factory
 * reports it as found, the extra engine reference is released. GC.KeepAlive then holds the
 * wrappers until the native call has finished. The finalizer releases the handle once.
 */
namespace BradaTo.SDK
{
    using System;
    
    /// <summary>
    /// <para> Facet to hold rule for picking and manipulation on a 3D mesh</para>
    /// </summary>
    public class CompInteractive
    {
        /// <summary>
        /// <para> may provide an agent for cursor ray profiles that hit this object</para>
        /// </summary>
        public ReachExtenderAction TryHit3DInteraction(MatrixD44 worldToScreen, HitTestLineSegment mouseRayInWorld)
        {
            // Both arguments are dereferenced directly, so a null argument throws
            // NullReferenceException before the engine is called.
            var __arg0 = worldToScreen.instance;
            var __arg1 = mouseRayInWorld.instance;
            var __ret =  Djinee.CompInteractive_TryHit3DInteraction_MatrixD44_HitTestLineSegment(instance, __arg0, __arg1);
            ReachExtenderAction __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = ReachExtenderAction.Factory.Get(out found, native);
                // A reused wrapper holds its own reference, so the engine's returned reference is
                // released.
                if (found)
                    Djinee.ReachExtenderAction_Release(native);
            }
            // Keeping this wrapper and both arguments reachable until here stops their finalizers
            // from releasing handles while the native call may still be using them.
            GC.KeepAlive(this);
            GC.KeepAlive(worldToScreen);
            GC.KeepAlive(mouseRayInWorld);
            return __result0;
        }
        
        public bool IsType_CompInteractive()
        {
            var __ret =  Djinee.CompInteractive_IsType_CompInteractive(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CompInteractive AsType_CompInteractive()
        {
            // Returns null when the engine reports no CompInteractive facet; otherwise Factory may
            // hand back a wrapper that already exists for the same pointer.
            var __ret =  Djinee.CompInteractive_AsType_CompInteractive(instance);
            CompInteractive __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = Factory.Get(out found, native);
                if (found)
                    Djinee.CompInteractive_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        public bool IsType_CloudSpatManifestation()
        {
            var __ret =  Djinee.CompInteractive_IsType_CloudSpatManifestation(instance);
            GC.KeepAlive(this);
            return __ret;
        }
        
        public CloudSpatManifestation AsType_CloudSpatManifestation()
        {
            // The release call must match the returned type, here CloudSpatManifestation_Release,
            // so that the count is balanced on the right native object.
            var __ret =  Djinee.CompInteractive_AsType_CloudSpatManifestation(instance);
            CloudSpatManifestation __result0;
            if (__ret == IntPtr.Zero) __result0 = null;
            else
            {
                var native = __ret;
                bool found;
                __result0 = CloudSpatManifestation.Factory.Get(out found, native);
                if (found)
                    Djinee.CloudSpatManifestation_Release(native);
            }
            GC.KeepAlive(this);
            return __result0;
        }
        
        private static CompInteractiveFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static CompInteractiveFactory Factory
        {
            get
            {
                // The first null check skips the lock once the factory exists. The second check,
                // under the write lock, stops two threads that both saw null from each creating a
                // factory.
                if (factoryInstance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new CompInteractiveFactory();
                    }
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }
        
        public class CompInteractiveFactory : DjineeFactory<CompInteractive>
        {
            #region Object marshalling
            
            internal override CompInteractive CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                // Builds a new wrapper that takes over the given pointer; its finalizer later
                // releases it.
                return new CompInteractive(native);
            }
            
            #endregion
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CompInteractive"/> class <para/>
        /// from the specified native instance. <para/>
        /// This is used internally by the framework and should not <para/>
        /// be used by user code. Use the Factory to create instances.
        /// </summary>
        internal CompInteractive (System.IntPtr native)
        {
            // A zero pointer fails this assertion, because every method passes instance to the
            // engine unchecked.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        
        #region Object marshalling
        
        ~CompInteractive()
        {
            // Clearing instance after release means this wrapper cannot release the same handle
            // twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.CompInteractive_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Native engine handle owned by this wrapper; zero means no handle is held.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        
        #endregion
        
    }
}
