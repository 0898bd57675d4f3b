/*
 * Managed wrapper for a native relative site-definition handle, reached through
 * AsType_Data_LO_SiteDefinition_Relative_LO. It owns one IntPtr that is passed to every Djinee
 * call and released in the finalizer. A lazily made factory turns handles into wrappers. It
 * converts back to the general site definition and returns the start station, end station and
 * distance as UStrings. These match the three arguments of GetRelativeLO.
 */
using System;

namespace BradaTo.SDK {
    public class Data_LO_SiteDefinition_Relative_LO {

        public class Data_LO_SiteDefinition_Relative_LOFactory : DjineeFactory<Data_LO_SiteDefinition_Relative_LO> {
            /// <summary>
            /// Override the DjineeFactory base uses to wrap a non-zero handle; the wrapper takes
            /// ownership.
            /// </summary>
            internal override Data_LO_SiteDefinition_Relative_LO CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_LO_SiteDefinition_Relative_LO(native);
            }
        }

        public bool IsType_Data_LO_SiteDefinition () {
            bool ret = Djinee.Data_LO_SiteDefinition_Relative_LO_IsType_Data_LO_SiteDefinition( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A zero native handle gives null. Otherwise the general site-definition factory wraps it,
        /// and when found is set its handle is released with the matching general release.
        /// </summary>
        public Data_LO_SiteDefinition AsType_Data_LO_SiteDefinition () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Relative_LO_AsType_Data_LO_SiteDefinition( instance );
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
        /// Wraps the returned handle in a fresh UString on every call; a zero handle gives null.
        /// </summary>
        public UString GetStartStation () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Relative_LO_GetStartStation( instance );
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Same as GetStartStation for the end station: a new UString each time, or null on a zero
        /// handle.
        /// </summary>
        public UString GetEndStation () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Relative_LO_GetEndStation( instance );
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The distance comes back as a UString, not a number, wrapped fresh on each call; a zero
        /// handle gives null.
        /// </summary>
        public UString GetDistance () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Relative_LO_GetDistance( instance );
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The single factory is created lazily. The write lock is taken only while it is null,
        /// with a second null check inside.
        /// </summary>
        public static Data_LO_SiteDefinition_Relative_LOFactory Factory {
            get {
                Data_LO_SiteDefinition_Relative_LOFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_LO_SiteDefinition_Relative_LOFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Handle owned by this wrapper, set by the constructor and cleared on release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_LO_SiteDefinition_Relative_LO ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Skips a zero handle and zeroes the field after release, so the handle is released at
        /// most once.
        /// </summary>
        ~Data_LO_SiteDefinition_Relative_LO () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_LO_SiteDefinition_Relative_LO_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_LO_SiteDefinition_Relative_LOFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
