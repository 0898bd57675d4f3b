/*
 * Wraps a native info database handle and looks up per-object info by Guid. TryGetInfoObject
 * passes the Guid's native pointer in and turns a nonzero result into an SDK_ObjectInfo through
 * that type's shared factory. A zero pointer yields null.
 */
namespace BradaTo.SDK {
    public class SDK_InfoDB {
        public SDK_ObjectInfo TryGetInfoObject(Guid objectID) {
            var objectIDPtr = objectID.instance;
            var retPtr = Djinee.SDK_InfoDB_TryGetInfoObject_Guid(instance, objectIDPtr);
            SDK_ObjectInfo ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                // The factory decides, through release, whether the incoming pointer must be
                // released here. When it sets the flag, the pointer is released right after the
                // wrapper is obtained.
                ret = SDK_ObjectInfo.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.SDK_ObjectInfo_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            // The Guid is kept reachable as well, because only its raw pointer went to the native
            // call and nothing else in this method refers to it afterwards.
            System.GC.KeepAlive(objectID);
            return ret;
        }

        public static SDK_InfoDBFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_InfoDBFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_InfoDB(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_InfoDB() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_InfoDB_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_InfoDBFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_InfoDBFactory : DjineeFactory<SDK_InfoDB> {
            internal override SDK_InfoDB CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_InfoDB(native);
            }

            public SDK_InfoDBFactory() {
            }
        }
    }
}
