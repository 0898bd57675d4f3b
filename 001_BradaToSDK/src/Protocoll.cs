/*
 * Manages a native protocol object through its handle. Each method forwards to a Protocoll_ entry
 * point in Djinee, passing instance plus plain values or argument handles, and keeps the wrapper
 * alive until the call returns. The methods control recording, query and summarize the content,
 * save it to a file and reset it; all of this behaviour lives on the native side. IsType_ and
 * AsType_ pairs test and convert the native object to Protocoll, IfcProtocoll or RouteProtocoll.
 * Its factory only wraps existing handles and declares no creation method, and the finalizer
 * releases the handle.
 */
using System;
using System.Threading;
using Newtonsoft.Json;

namespace BradaTo.SDK {
    public class Protocoll {
        public void SetPrintOnDestroy(bool printOnDestroy) {
            // printOnDestroy is passed through unchanged, and the wrapper keeps no copy of it.
            Djinee.Protocoll_SetPrintOnDestroy_bool(instance, printOnDestroy);
            GC.KeepAlive(this);
        }
        public void StartRecordLog() {
            Djinee.Protocoll_StartRecordLog(instance);
            GC.KeepAlive(this);
        }
        public void EndRecordLog() {
            Djinee.Protocoll_EndRecordLog(instance);
            GC.KeepAlive(this);
        }
        public bool HasMessages() {
            var _r = Djinee.Protocoll_HasMessages(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public UString Summarize() {
            var _r = Djinee.Protocoll_Summarize(instance);
            // Yields null for a zero handle; otherwise a new UString wraps the handle without a
            // factory lookup.
            var _ = IntPtr.Zero != _r ? new UString(_r) : null;
            GC.KeepAlive(this);
            return _;
        }
        public void WriteToLog() {
            Djinee.Protocoll_WriteToLog(instance);
            GC.KeepAlive(this);
        }
        public bool TrySaveTXT(Location file, bool overwriteOrAppend) {
            // file must be non-null; the bool result comes straight from the native call.
            var _file = file.instance;
            var _r = Djinee.Protocoll_TrySaveTXT_Location_bool(instance, _file, overwriteOrAppend);
            GC.KeepAlive(this);
            GC.KeepAlive(file);
            return _r;
        }
        public void Reset() {
            Djinee.Protocoll_Reset(instance);
            GC.KeepAlive(this);
        }
        public bool IsType_Protocoll() {
            var _r = Djinee.Protocoll_IsType_Protocoll(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public Protocoll AsType_Protocoll() {
            var _r = Djinee.Protocoll_AsType_Protocoll(instance);
            bool _must_release = false;
            // Uses this class's own factory; when it sets _must_release, the handle from the cast
            // is released at once.
            var _ = IntPtr.Zero != _r ? Factory.Get(out _must_release, _r) : null;
            if (_must_release) { Djinee.Protocoll_Release(_r); }
            GC.KeepAlive(this);
            return _;
        }
        public bool IsType_IfcProtocoll() {
            var _r = Djinee.Protocoll_IsType_IfcProtocoll(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public IfcProtocoll AsType_IfcProtocoll() {
            var _r = Djinee.Protocoll_AsType_IfcProtocoll(instance);
            bool _must_release = false;
            var _ = IntPtr.Zero != _r ? IfcProtocoll.Factory.Get(out _must_release, _r) : null;
            if (_must_release) { Djinee.IfcProtocoll_Release(_r); }
            GC.KeepAlive(this);
            return _;
        }
        public bool IsType_RouteProtocoll() {
            var _r = Djinee.Protocoll_IsType_RouteProtocoll(instance);
            GC.KeepAlive(this);
            return _r;
        }
        public RouteProtocoll AsType_RouteProtocoll() {
            var _r = Djinee.Protocoll_AsType_RouteProtocoll(instance);
            bool _must_release = false;
            var _ = IntPtr.Zero != _r ? RouteProtocoll.Factory.Get(out _must_release, _r) : null;
            if (_must_release) { Djinee.RouteProtocoll_Release(_r); }
            GC.KeepAlive(this);
            return _;
        }
        
        public class ProtocollFactory: DjineeFactory<Protocoll> {
            /// <summary>
            /// Asserts a non-zero handle and builds a new wrapper around it.
            /// </summary>
            internal override Protocoll CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new Protocoll(native);
            }
        }
        private static ProtocollFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static ProtocollFactory Factory {
            get {
                var instance = factoryInstance;

                // Only callers that see null take the write lock; the second check inside ensures
                // a single factory is created.
                if (null == instance)  {
                    locker.EnterWriteLock();

                    if (null == factoryInstance) {
                        factoryInstance = new ProtocollFactory();
                    }

                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }

                return instance;
            } 
        }
        
        
        internal IntPtr instance = IntPtr.Zero;
        internal Protocoll(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Protocoll() {
            // Releases the native protocol object once and clears the handle.
            if (IntPtr.Zero != instance) {
                Djinee.Protocoll_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
