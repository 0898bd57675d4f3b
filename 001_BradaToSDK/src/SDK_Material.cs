/*
 * Wraps a native material handle: it reads and writes the color, reads the transparency, returns
 * the ObjectID and Guid, and tests for or converts to the CompProperties and DomainObject views.
 * The Try getters report success as a bool and deliver the value through a parameter. The AsType
 * converters return null when the native side yields no pointer; otherwise they go through the
 * target type's shared factory. Each public instance method ends with GC.KeepAlive on this wrapper
 * and on any wrapper whose pointer it passed, so no finalizer releases a handle mid-call.
 */
namespace BradaTo.SDK {
    public class SDK_Material {
        public bool TryGetColorValue(out Color4 aimValue) {
            // A fresh Color4 is created before the call and returned through the out parameter
            // whatever the result. On false the caller still gets an object, so only the bool says
            // whether the native side had a color.
            aimValue = Color4.Factory.Get();
            var aimPtr = aimValue.instance;
            var ret = Djinee.SDK_Material_TryGetColorValue_Color4(instance, ref aimPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimValue);
            return ret;
        }

        public void SetColorValue(Color4 color) {
            var colorPtr = color.instance;
            Djinee.SDK_Material_SetColorValue_Color4(instance, colorPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(color);
        }

        public bool TryGetTransparencyValue(ref double aimValue) {
            // The caller's value goes into the native call, and whatever the call leaves in the
            // local is copied back. On false, aimValue keeps its prior value unless the native
            // side changed it.
            var value = aimValue;
            var ret = Djinee.SDK_Material_TryGetTransparencyValue_Float64(instance, ref value);
            System.GC.KeepAlive(this);
            aimValue = value;
            return ret;
        }

        public ObjectID GetObjectID() {
            var retPtr = Djinee.SDK_Material_GetObjectID(instance);
            var ret = System.IntPtr.Zero != retPtr ? new ObjectID(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public Guid GetGuid() {
            var retPtr = Djinee.SDK_Material_GetGuid(instance);
            var ret = System.IntPtr.Zero != retPtr ? new Guid(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompProperties() {
            var ret = Djinee.SDK_Material_IsType_CompProperties(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Calling IsType_CompProperties first is not required, because a zero pointer from the
        /// native side simply gives null.
        /// </summary>
        public CompProperties AsType_CompProperties() {
            var retPtr = Djinee.SDK_Material_AsType_CompProperties(instance);
            CompProperties ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                // When the factory sets release, the native pointer is released here right after
                // the wrapper is obtained.
                ret = CompProperties.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.CompProperties_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_DomainObject() {
            var ret = Djinee.SDK_Material_IsType_DomainObject(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public DomainObject AsType_DomainObject() {
            var retPtr = Djinee.SDK_Material_AsType_DomainObject(instance);
            DomainObject ret = null;
            if (System.IntPtr.Zero != retPtr) {
                bool release = false;
                ret = DomainObject.Factory.Get(out release, retPtr);
                if (release)
                    Djinee.DomainObject_Release(retPtr);
            }
            System.GC.KeepAlive(this);
            return ret;
        }

        public static SDK_MaterialFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_MaterialFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_Material(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_Material() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_Material_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_MaterialFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_MaterialFactory : DjineeFactory<SDK_Material> {
            internal override SDK_Material CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_Material(native);
            }

            public SDK_MaterialFactory() {
            }
        }
    }
}
