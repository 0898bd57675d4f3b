/*
 * Wraps a native texture handle. TryLoad asks the native side for an image in the requested pixel
 * type and layout and returns it as an SDK_Image, or null when the native call returns no pointer.
 * The other methods expose the texture's ObjectID and Guid and let it be tested for or converted
 * to its CompProperties and DomainObject views. Results of types with a shared factory go through
 * that factory, while ObjectID and Guid are wrapped directly with new.
 */
namespace BradaTo.SDK {
    public class SDK_Texture {
        public SDK_Image TryLoad(SDK_ImageType imageFormat, ImageLayout imageLayout) {
            // Both enums are cast to int for the native call without a range check, so any integer
            // value stored in them is passed on unchanged.
            var retPtr = Djinee.SDK_Texture_TryLoad_SDK_ImageType_ImageLayout(instance, (int)imageFormat, (int)imageLayout);
            SDK_Image ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                // If the image factory sets release, the incoming native pointer is released right
                // after the wrapper is obtained.
                ret = SDK_Image.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.SDK_Image_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            return ret;
        }

        public ObjectID GetObjectID() {
            var retPtr = Djinee.SDK_Texture_GetObjectID(instance);
            // A zero pointer gives null rather than an ObjectID.
            var ret = System.IntPtr.Zero != retPtr ? new ObjectID(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public Guid GetGuid() {
            var retPtr = Djinee.SDK_Texture_GetGuid(instance);
            var ret = System.IntPtr.Zero != retPtr ? new Guid(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompProperties() {
            // This check pairs with AsType_CompProperties, but it is optional because the
            // converter returns null on its own when there is no such view.
            var ret = Djinee.SDK_Texture_IsType_CompProperties(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public CompProperties AsType_CompProperties() {
            var retPtr = Djinee.SDK_Texture_AsType_CompProperties(instance);
            CompProperties ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                ret = CompProperties.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.CompProperties_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_DomainObject() {
            var ret = Djinee.SDK_Texture_IsType_DomainObject(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public DomainObject AsType_DomainObject() {
            var retPtr = Djinee.SDK_Texture_AsType_DomainObject(instance);
            DomainObject ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                // As with CompProperties, when the factory sets release the native pointer is
                // released here after the wrapper is obtained.
                ret = DomainObject.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.DomainObject_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            return ret;
        }

        public static SDK_TextureFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_TextureFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_Texture(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_Texture() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_Texture_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_TextureFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_TextureFactory : DjineeFactory<SDK_Texture> {
            internal override SDK_Texture CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_Texture(native);
            }

            public SDK_TextureFactory() {
            }
        }
    }
}
