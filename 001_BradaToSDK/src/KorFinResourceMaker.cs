/*
 * Exposes one static operation, Generate, which hands a resource file location to native code. The
 * instance handle, the lazily created factory and the finalizer that releases the handle follow
 * the pattern of the other wrappers. The factory here offers no public creation method, only the
 * CreateManaged override.
 */
using System;

namespace BradaTo.SDK {
    public class KorFinResourceMaker
    {
        public static void Generate(Location resourceFile)
        {
            // A null resourceFile throws NullReferenceException here. Because the method is
            // static, only the argument is kept alive across the native call.
            IntPtr resourceFileAsIntPtr = (resourceFile).instance;
            Djinee.KorFinResourceMaker_Generate_Location(resourceFileAsIntPtr);
            System.GC.KeepAlive((Location)resourceFile);
        }

        internal IntPtr instance = System.IntPtr.Zero;
        internal KorFinResourceMaker(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static KorFinResourceMakerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class KorFinResourceMakerFactory : DjineeFactory<KorFinResourceMaker>
        {

            internal override KorFinResourceMaker CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new KorFinResourceMaker(native);
            }
        }

        public static KorFinResourceMakerFactory Factory { get {
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new KorFinResourceMakerFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        ~KorFinResourceMaker() {
            if (System.IntPtr.Zero != instance) {
                Djinee.KorFinResourceMaker_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
