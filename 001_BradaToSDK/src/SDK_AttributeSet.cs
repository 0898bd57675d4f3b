/*
 * Wraps a native attribute-set handle and exposes its name and the attributes it holds.
 * GetAttributes creates an empty attribute-array wrapper, passes that wrapper's native pointer to
 * the native call by reference, and returns the wrapper through the out parameter. Handle
 * ownership, the finalizer and the lazily created shared factory follow the same pattern as the
 * other wrapper types here.
 */
namespace BradaTo.SDK {
    public class SDK_AttributeSet {
        public UString GetName() {
            var retPtr = Djinee.SDK_AttributeSet_GetName(instance);
            var aimValue = System.IntPtr.Zero != retPtr ? new UString(retPtr) : null;
            System.GC.KeepAlive(this);
            return aimValue;
        }

        public void GetAttributes(out Array_SDK_Attribute aimAttributes) {
            // The out array is created before the native call, so the caller always gets a
            // non-null wrapper; what goes into it is left to the native call.
            aimAttributes = Array_SDK_Attribute.Factory.Get();
            var aimPtr = aimAttributes.instance;
            Djinee.SDK_AttributeSet_GetAttributes_Array_SDK_Attribute(instance, ref aimPtr);
            System.GC.KeepAlive(this);
            // Both the set and the array must stay reachable until the native call returns,
            // because the finalizer of either would release a handle the call is using.
            System.GC.KeepAlive(aimAttributes);
        }

        public static SDK_AttributeSetFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_AttributeSetFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_AttributeSet(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_AttributeSet() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_AttributeSet_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_AttributeSetFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_AttributeSetFactory : DjineeFactory<SDK_AttributeSet> {
            internal override SDK_AttributeSet CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_AttributeSet(native);
            }

            public SDK_AttributeSetFactory() {
            }
        }
    }
}
