/*
 * Wraps a native test object handle and exposes its identity and its runtime type checks.
 * GetObjectID and GetGuid wrap the returned handles directly. Each IsType_ method asks the native
 * side whether the object has a given type, and the matching AsType_ method returns it as that
 * type through the target class's factory, or null for a zero handle. The factory creates objects
 * from a name, and the finalizer releases the handle.
 */
using System;
using System.Threading;
using Newtonsoft.Json;

namespace BradaTo.SDK {
    public class DJINEE_TEST_Object {
        public ObjectID GetObjectID() {
            var _r = Djinee.DJINEE_TEST_Object_GetObjectID(instance);
            var _ = IntPtr.Zero != _r ? new ObjectID(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public Guid GetGuid() {
            var _r = Djinee.DJINEE_TEST_Object_GetGuid(instance);
            // Guid here is a reference type built from a native handle, since a zero handle gives
            // null.
            var _ = IntPtr.Zero != _r ? new Guid(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public bool IsType_CompProperties() {
            var _r = Djinee.DJINEE_TEST_Object_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public CompProperties AsType_CompProperties() {
            var _r = Djinee.DJINEE_TEST_Object_AsType_CompProperties(instance);
            bool _must_release = false;
            // When the CompProperties factory sets _must_release, the handle returned by the cast
            // is released at once with that type's release function.
            var _ = IntPtr.Zero != _r ? CompProperties.Factory.Get(out _must_release, _r) : null;
            if (_must_release) { Djinee.CompProperties_Release(_r); }
            GC.KeepAlive(this);
            return _;
        }
        public bool IsType_DomainObject() {
            var _r = Djinee.DJINEE_TEST_Object_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public DomainObject AsType_DomainObject() {
            var _r = Djinee.DJINEE_TEST_Object_AsType_DomainObject(instance);
            bool _must_release = false;
            var _ = IntPtr.Zero != _r ? DomainObject.Factory.Get(out _must_release, _r) : null;
            if (_must_release) { Djinee.DomainObject_Release(_r); }
            GC.KeepAlive(this);
            return _;
        }
        
        public class DJINEE_TEST_ObjectFactory: DjineeFactory<DJINEE_TEST_Object> {
            public DJINEE_TEST_Object Get(UString name) {
                // name must be non-null; it is kept alive after the call so that its native string
                // is not released while the call uses it.
                var _name = name.instance;
                var _r = Djinee.DJINEE_TEST_Object_Factory_Get_UString(_name);
                bool _must_release = false;
                var _ = IntPtr.Zero != _r ? DJINEE_TEST_Object.Factory.Get(out _must_release, _r) : null;
                if (_must_release) { Djinee.DJINEE_TEST_Object_Release(_r); }
                GC.KeepAlive(name);
                return _;
            }
            
            internal override DJINEE_TEST_Object CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new DJINEE_TEST_Object(native);
            }
        }
        private static DJINEE_TEST_ObjectFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static DJINEE_TEST_ObjectFactory Factory {
            get {
                var instance = factoryInstance;

                if (null == instance)  {
                    locker.EnterWriteLock();

                    // Double-checked under the write lock, so concurrent first calls still create
                    // only one factory.
                    if (null == factoryInstance) {
                        factoryInstance = new DJINEE_TEST_ObjectFactory();
                    }

                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }

                return instance;
            } 
        }
        
        
        internal IntPtr instance = IntPtr.Zero;
        internal DJINEE_TEST_Object(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~DJINEE_TEST_Object() {
            // The handle is released once and then zeroed, so the finalizer skips it if the field
            // is already zero.
            if (IntPtr.Zero != instance) {
                Djinee.DJINEE_TEST_Object_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
