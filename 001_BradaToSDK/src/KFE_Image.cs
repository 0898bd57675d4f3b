/*
 * Wraps a native image handle. The nested factory's Get calls native code to turn an Image wrapper
 * into a KFE_Image handle, then looks up or creates the managed wrapper for that handle. The class
 * has no operations of its own. KFE_D2DrawScene.Draw_Image reads its handle, and the finalizer
 * releases it.
 */
namespace BradaTo.SDK
{
    public class KFE_Image
    {
        // The following methods were generated from KFE_Image.h and function declarations in Primitive3DInterface.i
        #pragma warning disable 1591

        public static KFE_ImageFactory Factory
        {
            // Lazily creates the single factory; only a null read takes the lock, and the recheck
            // inside it prevents a second factory from being stored.
            get
            {
                KFE_ImageFactory t = factoryInstance;

                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_ImageFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_ImageFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_Image>
        {
            // KFE_Image * KFE_Image_Factory_Get(Image *)
            public BradaTo.SDK.KFE_Image Get(
                    BradaTo.SDK.Image image)
            {
                // A null image is sent to native code as a zero handle rather than rejected.
                System.IntPtr image_ = (null != image ? image.instance : System.IntPtr.Zero);
                System.IntPtr __ret = Djinee.KFE_Image_Factory_Get_Image(image_);
                BradaTo.SDK.KFE_Image __retManaged;
                // A zero result becomes null, and there is nothing to release.
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    // The shared factory returns the wrapper for __ret and sets found.
                    __retManaged = (BradaTo.SDK.KFE_Image.Factory.Get(out found, __ret));          
                    if (found)
                    {
                        // The native reference is released only when an existing wrapper was reused.
                        Djinee.KFE_Image_Release(__ret);
                    }
                }
                
                // The source image is kept reachable until both the native call and the lookup
                // have finished.
                if (null != image)
                {
                    System.GC.KeepAlive(image);
                }
                return __retManaged;
            }

            /// <summary>
            /// Wraps a non-zero handle in a new image object.
            /// </summary>
            internal override BradaTo.SDK.KFE_Image CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_Image(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_Image(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference and zeroes the handle, so a second pass does nothing.
        /// </summary>
        ~KFE_Image()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_Image_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static KFE_ImageFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
