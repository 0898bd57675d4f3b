/*
 * Managed wrapper for a native absolute site-definition handle, reached from
 * Data_LO_SiteDefinition through AsType_Data_LO_SiteDefinition_Absolute. It owns one IntPtr that
 * every Djinee call receives and releases it in its finalizer. A lazily created factory wraps
 * handles. Besides converting back to the general site definition, it returns its absolute
 * position as a UString.
 */
using System;

namespace BradaTo.SDK {
    public class Data_LO_SiteDefinition_Absolute {

        public class Data_LO_SiteDefinition_AbsoluteFactory : DjineeFactory<Data_LO_SiteDefinition_Absolute> {
            /// <summary>
            /// Wraps a non-zero handle for the DjineeFactory base; the wrapper owns the handle
            /// afterwards.
            /// </summary>
            internal override Data_LO_SiteDefinition_Absolute CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_LO_SiteDefinition_Absolute(native);
            }
        }

        public bool IsType_Data_LO_SiteDefinition () {
            bool ret = Djinee.Data_LO_SiteDefinition_Absolute_IsType_Data_LO_SiteDefinition( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Gives null on a zero handle. Otherwise Data_LO_SiteDefinition.Factory wraps it, and when
        /// found is set the handle is released with Data_LO_SiteDefinition_Release, the release
        /// that matches its kind.
        /// </summary>
        public Data_LO_SiteDefinition AsType_Data_LO_SiteDefinition () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Absolute_AsType_Data_LO_SiteDefinition( instance );
            Data_LO_SiteDefinition managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_LO_SiteDefinition.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_LO_SiteDefinition_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Each call wraps the native string handle in a new UString, without any factory, and
        /// returns null when the handle is zero. The value can be passed back to GetAbsolute on the
        /// general factory.
        /// </summary>
        public UString GetPositionAbsolute () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Absolute_GetPositionAbsolute( instance );
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Double-checked creation of the single factory: lock only while it is null, then test
        /// again under the lock.
        /// </summary>
        public static Data_LO_SiteDefinition_AbsoluteFactory Factory {
            get {
                Data_LO_SiteDefinition_AbsoluteFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_LO_SiteDefinition_AbsoluteFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper; it is zero only after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_LO_SiteDefinition_Absolute ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases the handle once and clears it so it is never released twice.
        /// </summary>
        ~Data_LO_SiteDefinition_Absolute () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_LO_SiteDefinition_Absolute_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_LO_SiteDefinition_AbsoluteFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
