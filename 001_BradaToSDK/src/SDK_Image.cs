/*
 * Wraps a native image handle and reads its width, height, pixel type, layout, byte count and a
 * raw data pointer, each through one native call. The enum results are cast from the native
 * integers without checks. Instances come from the shared factory, for example when
 * SDK_Texture.TryLoad returns a loaded image. The finalizer releases the native handle when the
 * wrapper is collected.
 */
namespace BradaTo.SDK {
    public class SDK_Image {
        public uint GetWidth() {
            var ret = Djinee.SDK_Image_GetWidth(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public uint GetHeight() {
            var ret = Djinee.SDK_Image_GetHeight(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public SDK_ImageType GetImageType() {
            var ret = (SDK_ImageType)Djinee.SDK_Image_GetImageType(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public ImageLayout GetImageLayout() {
            var ret = (ImageLayout)Djinee.SDK_Image_GetImageLayout(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public ulong GetNumBytes() {
            var ret = Djinee.SDK_Image_GetNumBytes(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public System.IntPtr GetData() {
            // The pointer comes back as a bare IntPtr that this wrapper does not track. The
            // KeepAlive below covers only this call, not later reads through the pointer.
            var ret = Djinee.SDK_Image_GetData(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public static SDK_ImageFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                // The write lock is taken only while no factory exists yet. The recheck inside it
                // ensures that just one SDK_ImageFactory is ever stored, even if several threads
                // arrive together.
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_ImageFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_Image(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_Image() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_Image_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_ImageFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_ImageFactory : DjineeFactory<SDK_Image> {
            internal override SDK_Image CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_Image(native);
            }

            public SDK_ImageFactory() {
            }
        }
    }
}
