/*
 * Wraps a native test object behind a managed class. Each method passes the native handle in
 * instance to a matching Djinee entry point, along with the unwrapped handles or plain values of
 * its arguments, and turns the results back into managed wrappers. GC.KeepAlive after each call
 * keeps the wrapper and its arguments reachable, so the finalizer cannot release a handle while
 * native code still uses it. A lazily created, lock-guarded factory supplies new instances. The
 * finalizer releases the handle once.
 */
using System;
using System.Threading;
using Newtonsoft.Json;

namespace BradaTo.SDK {
    public class DJINEE_TEST {
        public double TestReturnType1() {
            var _r = Djinee.DJINEE_TEST_TestReturnType1(instance);
            // Keeps this wrapper reachable until the native call has returned; without it the
            // finalizer could run and release instance while the call is still using it.
            GC.KeepAlive(this);
            return _r;
        }
        public double TestReturnType3() {
            var _r = Djinee.DJINEE_TEST_TestReturnType3(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public Location TestReturnPrim1() {
            var _r = Djinee.DJINEE_TEST_TestReturnPrim1(instance);
            // A zero pointer becomes null; any other pointer is wrapped in a new Location
            // directly, with no factory lookup and no release check.
            var _ = IntPtr.Zero != _r ? new Location(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public Location TestReturnPrim3() {
            var _r = Djinee.DJINEE_TEST_TestReturnPrim3(instance);
            var _ = IntPtr.Zero != _r ? new Location(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public PointD2 TestReturnPrimType1() {
            var _r = Djinee.DJINEE_TEST_TestReturnPrimType1(instance);
            var _ = IntPtr.Zero != _r ? new PointD2(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public PointD2 TestReturnPrimType3() {
            var _r = Djinee.DJINEE_TEST_TestReturnPrimType3(instance);
            var _ = IntPtr.Zero != _r ? new PointD2(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public void TestType(double p1, ref double p2, double p3, IntPtr p4) {
            // p2 is copied to a local and written back only after the native call, so the caller
            // sees the value the native side left in _p2.
            var _p2 = p2;
            Djinee.DJINEE_TEST_TestType_Float64_Float64_Float64_Float64(instance, p1, ref _p2, p3, p4);
            GC.KeepAlive(this);
            p2 = _p2;
        }
        public void TestPrim(Location p1, out Location p2, Location p3) {
            // Reading .instance requires p1 and p3 to be non-null; a null argument throws before
            // the native call is made.
            var _p1 = p1.instance;
            // The out object is created through its factory before the call so that its handle can
            // be passed to the native side.
            p2 = Location.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestPrim_Location_Location_Location(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        public void TestPrim2(PointD2 p1, out PointD2 p2, PointD2 p3) {
            var _p1 = p1.instance;
            p2 = PointD2.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestPrim2_PointD2_PointD2_PointD2(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        public void TestConvert(UString p1, out UString p2, UString p3) {
            var _p1 = p1.instance;
            p2 = UString.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestConvert_UString_UString_UString(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        public void TestEnum(StreamAccessMode p1, ref StreamAccessMode p2, StreamAccessMode p3) {
            // Enum values cross the native boundary as ints; only p2 is converted back, after the
            // call.
            var _p1 = (int)p1;
            var _p2 = (int)p2;
            var _p3 = (int)p3;
            Djinee.DJINEE_TEST_TestEnum_StreamAccessMode_StreamAccessMode_StreamAccessMode(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            p2 = (StreamAccessMode)_p2;
        }
        public void TestPtr(DJINEE_TEST_Object p1, out DJINEE_TEST_Object p2, DJINEE_TEST_Object p3) {
            // Unlike the value wrappers above, null object arguments are allowed here and are
            // passed as a zero handle.
            var _p1 = null != p1 ? p1.instance : IntPtr.Zero;
            var _p2 = IntPtr.Zero;
            var _p3 = null != p3 ? p3.instance : IntPtr.Zero;
            Djinee.DJINEE_TEST_TestPtr_DJINEE_TEST_Object_DJINEE_TEST_Object_DJINEE_TEST_Object(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            if (null != p1) GC.KeepAlive(p1);
            bool _must_release = false;
            // A zero handle left in _p2 gives null. Otherwise the factory maps the handle to a
            // wrapper, and when it sets _must_release the native reference returned by the call is
            // released here at once.
            p2 = IntPtr.Zero != _p2 ? DJINEE_TEST_Object.Factory.Get(out _must_release, _p2) : null;
            if (_must_release) { Djinee.DJINEE_TEST_Object_Release(_p2); }
            if (null != p3) GC.KeepAlive(p3);
        }
        public void TestArrayType(Array_Float64 p1, out Array_Float64 p2, Array_Float64 p3) {
            var _p1 = p1.instance;
            p2 = Array_Float64.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestArrayType_Array_Float64_Array_Float64_Array_Float64(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        public void TestArrayPrim(Array_Location p1, out Array_Location p2, Array_Location p3) {
            var _p1 = p1.instance;
            p2 = Array_Location.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestArrayPrim_Array_Location_Array_Location_Array_Location(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        public void TestArrayPtr(Array_DJINEE_TEST_Object p1, out Array_DJINEE_TEST_Object p2, Array_DJINEE_TEST_Object p3) {
            var _p1 = p1.instance;
            p2 = Array_DJINEE_TEST_Object.Factory.Get();
            var _p2 = p2.instance;
            var _p3 = p3.instance;
            Djinee.DJINEE_TEST_TestArrayPtr_Array_DJINEE_TEST_Object_Array_DJINEE_TEST_Object_Array_DJINEE_TEST_Object(instance, _p1, ref _p2, _p3);
            GC.KeepAlive(this);
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            GC.KeepAlive(p3);
        }
        
        /// <summary>
        /// Creates wrappers for native handles; Get asks the native side for a new object and
        /// resolves its handle through the shared Factory instance.
        /// </summary>
        public class DJINEE_TESTFactory: DjineeFactory<DJINEE_TEST> {
            public DJINEE_TEST Get() {
                var _r = Djinee.DJINEE_TEST_Factory_Get();
                bool _must_release = false;
                var _ = IntPtr.Zero != _r ? DJINEE_TEST.Factory.Get(out _must_release, _r) : null;
                if (_must_release) { Djinee.DJINEE_TEST_Release(_r); }
                return _;
            }
            
            /// <summary>
            /// Builds a fresh wrapper that takes the handle as its instance; a zero handle fails
            /// the assertion.
            /// </summary>
            internal override DJINEE_TEST CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new DJINEE_TEST(native);
            }
        }
        private static DJINEE_TESTFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static DJINEE_TESTFactory Factory {
            get {
                // The fast path reads the field without locking; the write lock is taken only
                // while the field is still null.
                var instance = factoryInstance;

                if (null == instance)  {
                    locker.EnterWriteLock();

                    // Re-checked under the lock, so two threads that both pass the first check
                    // still create a single factory.
                    if (null == factoryInstance) {
                        factoryInstance = new DJINEE_TESTFactory();
                    }

                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }

                return instance;
            } 
        }
        
        
        /// <summary>
        /// Native handle owned by this wrapper; zero means there is no handle, and the finalizer
        /// skips it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal DJINEE_TEST(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~DJINEE_TEST() {
            // Releases the handle once and zeroes it, so no second release can happen through this
            // field.
            if (IntPtr.Zero != instance) {
                Djinee.DJINEE_TEST_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
