/*
 * Managed wrapper for a native component-arrangement handle, reached from Data_Component through
 * AsType_Data_Component_ComponentArrangement. It holds one owned IntPtr that each Djinee call
 * receives. A lazily created factory turns handles into wrappers, and the finalizer releases the
 * handle. Its only queries test for the general Data_Component kind and convert to it.
 */
using System;

namespace BradaTo.SDK {
    public class Data_Component_ComponentArrangement {

        public class Data_Component_ComponentArrangementFactory : DjineeFactory<Data_Component_ComponentArrangement> {
            /// <summary>
            /// Called through the DjineeFactory base with a non-zero handle, which the returned
            /// wrapper then owns.
            /// </summary>
            internal override Data_Component_ComponentArrangement CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Component_ComponentArrangement(native);
            }
        }

        public bool IsType_Data_Component () {
            bool ret = Djinee.Data_Component_ComponentArrangement_IsType_Data_Component( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A zero handle from the native side gives null. Otherwise the general Data_Component
        /// factory wraps it and, when found, the handle is released with the Data_Component release
        /// that matches it.
        /// </summary>
        public Data_Component AsType_Data_Component () {
            IntPtr nativeRet = Djinee.Data_Component_ComponentArrangement_AsType_Data_Component( instance );
            Data_Component managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_Component.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_Release( nativeRet );
                }
            }
            // Keeps this wrapper reachable until the native call is done, so its finalizer cannot
            // release instance while the call still reads it.
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The factory is created at most once. The unlocked read is rechecked under the write lock
        /// before anything is created.
        /// </summary>
        public static Data_Component_ComponentArrangementFactory Factory {
            get {
                Data_Component_ComponentArrangementFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_Component_ComponentArrangementFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper, set by the constructor and cleared by the
        /// finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Component_ComponentArrangement ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Only a non-zero handle is released, and it is zeroed at once so it cannot be released
        /// twice.
        /// </summary>
        ~Data_Component_ComponentArrangement () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_Component_ComponentArrangement_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_Component_ComponentArrangementFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
