/*
 * Wraps native lane-reference handles in managed objects, each owning one IntPtr. The nested
 * factory gets a reference from a lane-reference UString through a native call and routes any
 * non-zero handle through the shared Factory.Get. It releases the handle at once when found is
 * set. GetLaneReference reads the string back, and the finalizer releases the owned handle.
 */
using System;

namespace BradaTo.SDK {
    public class Data_Reference {

        public class Data_ReferenceFactory : DjineeFactory<Data_Reference> {
            /// <summary>
            /// Passes the lane-reference string's handle to the native side. A zero result gives
            /// null, and any other handle is wrapped through Factory.Get.
            /// </summary>
            public Data_Reference Get ( UString laneReference ) {
                // laneReference must be non-null; otherwise this read throws before the native
                // call is made.
                IntPtr nativelaneReference = laneReference.instance;
                IntPtr nativeRet = Djinee.Data_Reference_Factory_Get_UString( nativelaneReference  );
                Data_Reference managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_Reference.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_Reference_Release( nativeRet );
                    }
                }
                // Keeps the argument reachable until the native call returns, so its handle is not
                // finalized mid-call.
                GC.KeepAlive(laneReference);
                return managedRet;
            }
            internal override Data_Reference CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Reference(native);
            }
        }

        /// <summary>
        /// Each call wraps the native string handle in a new UString without a factory; a zero
        /// handle gives null.
        /// </summary>
        public UString GetLaneReference () {
            IntPtr nativeRet = Djinee.Data_Reference_GetLaneReference( instance );
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Lazily creates one factory, locking only while it is still null and rechecking under the
        /// lock.
        /// </summary>
        public static Data_ReferenceFactory Factory {
            get {
                Data_ReferenceFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_ReferenceFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper; it becomes zero only after the finalizer releases
        /// it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Reference ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once and zeroes it to prevent a second release.
        /// </summary>
        ~Data_Reference () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_Reference_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_ReferenceFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
