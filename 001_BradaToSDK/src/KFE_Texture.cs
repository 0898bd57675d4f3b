/*
 * Wraps a native texture handle. The nested factory creates textures in three ways: from a data
 * pointer with a height and width (GetRGBA), from a KFE_MipData wrapper, or from a byte buffer
 * with its length (GetDDS). Each way calls native code and returns null for a zero handle.
 * Otherwise it resolves the handle through the shared factory lookup and releases the extra native
 * reference when a wrapper already existed. The resulting wrappers feed
 * KFE_Material.Factory.GetTexture and GetTextureColor, and the finalizer releases the handle.
 */
namespace BradaTo.SDK
{
    public class KFE_Texture
    {
        // The following methods were generated from KFE_Texture.h and function declarations in Primitive3DInterface.i
        #pragma warning disable 1591

        public static KFE_TextureFactory Factory
        {
            // Lazily creates the single factory; only a null read takes the write lock, and the
            // recheck inside it keeps one factory.
            get
            {
                KFE_TextureFactory t = factoryInstance;

                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_TextureFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_TextureFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_Texture>
        {
            // KFE_Texture * KFE_Texture_Factory_GetRGBA(SizeT, SizeT, void *)
            public BradaTo.SDK.KFE_Texture GetRGBA(
                    int height,
                    int width,
                    System.IntPtr data)
            {
                // data is a raw pointer passed unchanged, and only height and width accompany it,
                // so no byte count crosses to native code here.
                System.IntPtr __ret = Djinee.KFE_Texture_Factory_GetRGBA_SizeT_SizeT_void(height, width, data);
                BradaTo.SDK.KFE_Texture __retManaged;
                // A zero result maps to null, and nothing is released.
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    // The shared factory returns the wrapper for __ret and sets found.
                    __retManaged = (BradaTo.SDK.KFE_Texture.Factory.Get(out found, __ret));          
                    // The native reference is released only when an existing wrapper was reused.
                    if (found)
                    {
                        Djinee.KFE_Texture_Release(__ret);
                    }
                }
                
                return __retManaged;
            }

            // KFE_Texture * KFE_Texture_Factory_GetMIP(KFE_MipData *)
            public BradaTo.SDK.KFE_Texture GetMIP(
                    BradaTo.SDK.KFE_MipData mipData)
            {
                // A null mipData becomes a zero handle rather than an error.
                System.IntPtr mipData_ = (null != mipData ? mipData.instance : System.IntPtr.Zero);
                System.IntPtr __ret = Djinee.KFE_Texture_Factory_GetMIP_KFE_MipData(mipData_);
                BradaTo.SDK.KFE_Texture __retManaged;
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    __retManaged = (BradaTo.SDK.KFE_Texture.Factory.Get(out found, __ret));          
                    if (found)
                    {
                        Djinee.KFE_Texture_Release(__ret);
                    }
                }
                
                // Keeps the mip-data wrapper reachable until the texture handle has been resolved.
                if (null != mipData)
                {
                    System.GC.KeepAlive(mipData);
                }
                return __retManaged;
            }

            // KFE_Texture * KFE_Texture_Factory_GetDDS(void *, SizeT)
            public BradaTo.SDK.KFE_Texture GetDDS(
                    System.IntPtr data,
                    int numBytes)
            {
                // Unlike GetRGBA, this buffer comes with an explicit byte count, and both values
                // pass through unchanged.
                System.IntPtr __ret = Djinee.KFE_Texture_Factory_GetDDS_void_SizeT(data, numBytes);
                BradaTo.SDK.KFE_Texture __retManaged;
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    __retManaged = (BradaTo.SDK.KFE_Texture.Factory.Get(out found, __ret));          
                    if (found)
                    {
                        Djinee.KFE_Texture_Release(__ret);
                    }
                }
                
                return __retManaged;
            }

            /// <summary>
            /// Builds a new texture wrapper that takes over a non-zero handle.
            /// </summary>
            internal override BradaTo.SDK.KFE_Texture CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_Texture(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_Texture(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and zeroes the handle, so the release cannot repeat
        /// from this object.
        /// </summary>
        ~KFE_Texture()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_Texture_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static KFE_TextureFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
