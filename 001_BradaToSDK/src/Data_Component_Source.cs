/*
 * Managed wrapper for a native source handle, which Data_Component reaches through
 * AsType_Data_Component_Source. It keeps one owned IntPtr, and each Djinee call receives it. A
 * lazily made factory wraps handles, and the finalizer releases the handle. The only queries test
 * for the general Data_Component kind and convert to it.
 */
using System;

namespace BradaTo.SDK {
    public class Data_Component_Source {

        public class Data_Component_SourceFactory : DjineeFactory<Data_Component_Source> {
            /// <summary>
            /// Wraps a non-zero handle for the DjineeFactory base; the wrapper then owns the
            /// handle.
            /// </summary>
            internal override Data_Component_Source CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Component_Source(native);
            }
        }

        public bool IsType_Data_Component () {
            bool ret = Djinee.Data_Component_Source_IsType_Data_Component( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Gives null on a zero native handle. Otherwise Data_Component.Factory wraps the result,
        /// and when found is set the handle is released with Data_Component_Release.
        /// </summary>
        public Data_Component AsType_Data_Component () {
            IntPtr nativeRet = Djinee.Data_Component_Source_AsType_Data_Component( instance );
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
        /// Double-checked creation: the lock is taken only while factoryInstance is still null, and
        /// the null test is repeated inside it.
        /// </summary>
        public static Data_Component_SourceFactory Factory {
            get {
                Data_Component_SourceFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_Component_SourceFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Handle owned by this wrapper; it stays non-zero until the finalizer runs.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Component_Source ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once and clears it, so it is never released twice.
        /// </summary>
        ~Data_Component_Source () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_Component_Source_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_Component_SourceFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
