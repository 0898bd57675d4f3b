/*
 * Wraps a native attribute handle and gives its name and value type. Instances are built only from
 * existing native pointers, through the internal constructor or the shared factory's
 * CreateManaged. The finalizer releases the handle. Each getter calls GC.KeepAlive so the
 * finalizer cannot run while the native call is still using the handle.
 */
namespace BradaTo.SDK {
    public class SDK_Attribute {
        public UString GetName() {
            var retPtr = Djinee.SDK_Attribute_GetName(instance);
            var aimValue = System.IntPtr.Zero != retPtr ? new UString(retPtr) : null;
            System.GC.KeepAlive(this);
            return aimValue;
        }

        public SDK_ValueType GetValueType() {
            // The native integer is cast straight to SDK_ValueType without a range check, so a
            // value with no named member passes through as is.
            var aimValue = (SDK_ValueType)Djinee.SDK_Attribute_GetValueType(instance);
            System.GC.KeepAlive(this);
            return aimValue;
        }

        public static SDK_AttributeFactory Factory { get {
            // The unlocked read serves every call once the factory exists; the recheck under the
            // write lock stops two first callers from each creating one.
            var ret = factoryInstance;
            if (ret == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_AttributeFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_Attribute(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_Attribute() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_Attribute_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_AttributeFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_AttributeFactory : DjineeFactory<SDK_Attribute> {
            internal override SDK_Attribute CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_Attribute(native);
            }

            public SDK_AttributeFactory() {
            }
        }
    }
}
