/*
 * Managed wrapper for a native component handle of the kind Data_Component converts to through
 * AsType_Data_Component_Component. It works on the same pattern: one owned IntPtr, a lazily
 * created factory that builds wrappers, and a finalizer that releases the handle. Its methods only
 * test and convert back to the general Data_Component.
 */
using System;

namespace BradaTo.SDK {
    public class Data_Component_Component {

        public class Data_Component_ComponentFactory : DjineeFactory<Data_Component_Component> {
            /// <summary>
            /// Override the DjineeFactory base uses to wrap a non-zero handle. The wrapper then
            /// owns the handle until its finalizer runs.
            /// </summary>
            internal override Data_Component_Component CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Component_Component(native);
            }
        }

        public bool IsType_Data_Component () {
            bool ret = Djinee.Data_Component_Component_IsType_Data_Component( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Returns null when the native conversion gives a zero handle. The result is wrapped by
        /// Data_Component.Factory and, if found, released with Data_Component_Release, matching its
        /// kind.
        /// </summary>
        public Data_Component AsType_Data_Component () {
            IntPtr nativeRet = Djinee.Data_Component_Component_AsType_Data_Component( instance );
            Data_Component managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_Component.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// One factory per class, created under the write lock only when the first unlocked read
        /// sees null, then checked again inside the lock.
        /// </summary>
        public static Data_Component_ComponentFactory Factory {
            get {
                Data_Component_ComponentFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_Component_ComponentFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Handle owned by this wrapper; it is zero only after the finalizer ran.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Component_Component ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases the handle once and zeroes it so it cannot be released a second time.
        /// </summary>
        ~Data_Component_Component () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_Component_Component_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_Component_ComponentFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
