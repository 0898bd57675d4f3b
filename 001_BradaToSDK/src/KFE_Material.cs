/*
 * Wraps a native material handle. The nested factory builds materials from a solid color, from a
 * texture, or from a texture plus a color, each with an int flag set and a KFE_BlendFlag cast to
 * int. Each of the three builders calls native code and maps a zero result to null. Otherwise it
 * resolves the handle through the shared factory lookup and releases the extra native reference
 * when a wrapper already existed. TrySetSolidColor changes an existing material and returns the
 * native result as a bool, and the finalizer releases the handle.
 */
namespace BradaTo.SDK
{
    public class KFE_Material
    {
        // The following methods were generated from KFE_Material.h and function declarations in Primitive3DInterface.i
        
        #pragma warning disable 1591
        // Bool KFE_Material_TrySetSolidColor(KFE_Material *, KFE_Color4 *, KFE_MaterialFlagSet)
        public bool TrySetSolidColor(
                System.IntPtr color,
                int materialFlags)
        {
            // The native bool is returned unchanged; this wrapper neither checks it nor throws
            // when it is false.
            bool __ret = Djinee.KFE_Material_TrySetSolidColor_KFE_Color4_Int32(instance, color, materialFlags);
            System.GC.KeepAlive(this);
            return __ret;
        }

        #pragma warning restore 1591

        /// <summary>
        /// Lazily creates the single factory for this class; after the first call, reads skip the
        /// lock.
        /// </summary>
        public static KFE_MaterialFactory Factory
        {
            get
            {
                KFE_MaterialFactory t = factoryInstance;

                // Only a null read takes the write lock, and the recheck inside it stops two
                // threads from each storing a factory.
                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_MaterialFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_MaterialFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_Material>
        {
            // KFE_Material * KFE_Material_Factory_GetSolidColor(KFE_Color4 *, KFE_MaterialFlagSet, KFE_BlendFlag)
            public BradaTo.SDK.KFE_Material GetSolidColor(
                    System.IntPtr color,
                    int materialFlags,
                    BradaTo.SDK.KFE_BlendFlag blendFlag)
            {
                // The blend flag crosses as its int value; materialFlags is already a plain int
                // and goes through as given.
                int blendFlag_ = (int)blendFlag;
                System.IntPtr __ret = Djinee.KFE_Material_Factory_GetSolidColor_KFE_Color4_Int32_KFE_BlendFlag(color, materialFlags, blendFlag_);
                BradaTo.SDK.KFE_Material __retManaged;
                // A zero handle maps to null; nothing was acquired, so nothing is released.
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    __retManaged = (BradaTo.SDK.KFE_Material.Factory.Get(out found, __ret));          
                    // The native reference is released only when an existing wrapper was reused,
                    // matching the pattern used by all the factories.
                    if (found)
                    {
                        Djinee.KFE_Material_Release(__ret);
                    }
                }
                
                return __retManaged;
            }

            // KFE_Material * KFE_Material_Factory_GetTexture(KFE_Texture *, KFE_MaterialFlagSet, KFE_BlendFlag)
            public BradaTo.SDK.KFE_Material GetTexture(
                    BradaTo.SDK.KFE_Texture texture,
                    int materialFlags,
                    BradaTo.SDK.KFE_BlendFlag blendFlag)
            {
                // A null texture is passed as a zero handle rather than rejected here.
                System.IntPtr texture_ = (null != texture ? texture.instance : System.IntPtr.Zero);
                int blendFlag_ = (int)blendFlag;
                System.IntPtr __ret = Djinee.KFE_Material_Factory_GetTexture_KFE_Texture_Int32_KFE_BlendFlag(texture_, materialFlags, blendFlag_);
                BradaTo.SDK.KFE_Material __retManaged;
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    __retManaged = (BradaTo.SDK.KFE_Material.Factory.Get(out found, __ret));          
                    if (found)
                    {
                        Djinee.KFE_Material_Release(__ret);
                    }
                }
                
                // Keeps the texture wrapper reachable until after the native call and the lookup,
                // so its finalizer cannot release the handle native code was given.
                if (null != texture)
                {
                    System.GC.KeepAlive(texture);
                }
                return __retManaged;
            }

            // KFE_Material * KFE_Material_Factory_GetTextureColor(KFE_Texture *, KFE_Color4 *, KFE_MaterialFlagSet, KFE_BlendFlag)
            public BradaTo.SDK.KFE_Material GetTextureColor(
                    BradaTo.SDK.KFE_Texture texture,
                    System.IntPtr color,
                    int materialFlags,
                    BradaTo.SDK.KFE_BlendFlag blendFlag)
            {
                System.IntPtr texture_ = (null != texture ? texture.instance : System.IntPtr.Zero);
                int blendFlag_ = (int)blendFlag;
                // Both a texture handle and a raw color pointer reach native code, but only the
                // texture has a wrapper to keep alive.
                System.IntPtr __ret = Djinee.KFE_Material_Factory_GetTextureColor_KFE_Texture_KFE_Color4_Int32_KFE_BlendFlag(texture_, color, materialFlags, blendFlag_);
                BradaTo.SDK.KFE_Material __retManaged;
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    __retManaged = (BradaTo.SDK.KFE_Material.Factory.Get(out found, __ret));          
                    if (found)
                    {
                        Djinee.KFE_Material_Release(__ret);
                    }
                }
                
                if (null != texture)
                {
                    System.GC.KeepAlive(texture);
                }
                return __retManaged;
            }

            /// <summary>
            /// Builds a new material wrapper that takes over a non-zero handle.
            /// </summary>
            internal override BradaTo.SDK.KFE_Material CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_Material(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_Material(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and zeroes the handle.
        /// </summary>
        ~KFE_Material()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_Material_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static KFE_MaterialFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
