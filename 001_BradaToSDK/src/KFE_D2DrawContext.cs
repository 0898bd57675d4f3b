/*
 * Wraps a native 2D draw-context handle and forwards scene setup to it. BeginSceneDraw,
 * EndSceneDraw and SetBackgroundColor each pass the stored handle to one native entry point and
 * then keep the wrapper alive. DefineScene turns the returned scene handle into a KFE_D2DrawScene
 * wrapper through that class's factory. Instances are built only through the nested factory, since
 * the constructor is internal and asserts a non-zero handle. The finalizer hands the native
 * reference back.
 */
namespace BradaTo.SDK
{
    public class KFE_D2DrawContext
    {
        // The following methods were generated from KFE_D2DrawContext.h and function declarations in DrawingInterface.i
        
        #pragma warning disable 1591
        // void KFE_D2DrawContext_SetBackgroundColor(KFE_D2DrawContext *, KFE_Color4 *)
        public void SetBackgroundColor(
                System.IntPtr backgroundColor)
        {
            // backgroundColor is passed through as a raw pointer, so this wrapper does nothing to
            // keep what it points to alive.
            Djinee.KFE_D2DrawContext_SetBackgroundColor_KFE_Color4(instance, backgroundColor);
            // KeepAlive keeps this wrapper reachable until the native call has returned, so the
            // finalizer cannot release the handle while native code is still using it.
            System.GC.KeepAlive(this);
        }

        // void KFE_D2DrawContext_BeginSceneDraw(KFE_D2DrawContext *)
        public void BeginSceneDraw()
        {
            Djinee.KFE_D2DrawContext_BeginSceneDraw(instance);
            System.GC.KeepAlive(this);
        }

        // KFE_D2DrawScene * KFE_D2DrawContext_DefineScene(KFE_D2DrawContext *)
        public BradaTo.SDK.KFE_D2DrawScene DefineScene()
        {
            System.IntPtr __ret = Djinee.KFE_D2DrawContext_DefineScene(instance);
            BradaTo.SDK.KFE_D2DrawScene __retManaged;
            // A zero handle from native code maps to null, and nothing is released.
            if (System.IntPtr.Zero == __ret)
            {
                __retManaged = null;
            }
            else
            {
                bool found;
                // Get maps the handle to its shared wrapper and reports through found whether it
                // reused an existing one.
                __retManaged = (BradaTo.SDK.KFE_D2DrawScene.Factory.Get(out found, __ret));          
                // The native reference from DefineScene is released only when an existing wrapper was
                // reused. Changing this pairing changes the native reference count.
                if (found)
                {
                    Djinee.KFE_D2DrawScene_Release(__ret);
                }
            }
            
            // This runs after the wrapper lookup, so the context handle stays valid for the whole
            // method, including the release branch.
            System.GC.KeepAlive(this);
            return __retManaged;
        }

        // void KFE_D2DrawContext_EndSceneDraw(KFE_D2DrawContext *)
        public void EndSceneDraw()
        {
            Djinee.KFE_D2DrawContext_EndSceneDraw(instance);
            System.GC.KeepAlive(this);
        }

        #pragma warning restore 1591

        /// <summary>
        /// Lazily creates the single factory for this class; once it exists, reads take the
        /// unlocked fast path.
        /// </summary>
        public static KFE_D2DrawContextFactory Factory
        {
            get
            {
                KFE_D2DrawContextFactory t = factoryInstance;

                // Only a null read takes the write lock, and the recheck inside the lock stops two
                // racing threads from each storing a new factory.
                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_D2DrawContextFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_D2DrawContextFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_D2DrawContext>
        {
            /// <summary>
            /// Builds a new wrapper that takes over a non-zero handle; the assert rejects zero.
            /// </summary>
            internal override BradaTo.SDK.KFE_D2DrawContext CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_D2DrawContext(native);
            }
        }


        /// <summary>
        /// Native handle owned by this wrapper; zero means it was released or never set.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_D2DrawContext(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and clears the handle, so a second pass finds zero
        /// and does nothing.
        /// </summary>
        ~KFE_D2DrawContext()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_D2DrawContext_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Shared by all instances and created on first access to Factory.
        /// </summary>
        private static KFE_D2DrawContextFactory factoryInstance = null;
        /// <summary>
        /// Guards only the first-time creation of factoryInstance.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
