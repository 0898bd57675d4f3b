/*
 * Wraps native site-definition handles in managed objects, one owned IntPtr each. The nested
 * factory builds or finds a definition in three ways: from a SiteDefinitionType value, from one
 * absolute-position UString, or from start station, end station and distance strings. Each way
 * routes a non-zero native handle through the shared Factory.Get. The IsType and AsType pairs
 * convert to the absolute and relative kinds, each through that kind's own factory and release
 * function. GetSiteType reports the stored kind as the enum.
 */
using System;

namespace BradaTo.SDK {
    public class Data_LO_SiteDefinition {

        public class Data_LO_SiteDefinitionFactory : DjineeFactory<Data_LO_SiteDefinition> {
            /// <summary>
            /// Passes the enum as its int value and wraps any non-zero handle that comes back; a
            /// zero handle gives null.
            /// </summary>
            public Data_LO_SiteDefinition GetByType ( SiteDefinitionType type ) {
                // The cast keeps whatever int the enum holds, including values not named in
                // SiteDefinitionType, and the native side gets it unchanged.
                int nativeSiteDefinitionType = (int)type;
                IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Factory_GetByType_SiteDefinitionType( nativeSiteDefinitionType  );
                Data_LO_SiteDefinition managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    // Get reports through found whether it already had a wrapper for
                    // this handle.
                    managedRet = Data_LO_SiteDefinition.Factory.Get( out found, nativeRet );
                    // The handle is released here only in the found case. Releasing it
                    // always, or never, would change the native reference count for every object
                    // returned here.
                    if ( found ) {
                        Djinee.Data_LO_SiteDefinition_Release( nativeRet );
                    }
                }
                // No GC.KeepAlive is needed here, because the only argument is an int copied into
                // the call and no managed wrapper's handle is passed.
                return managedRet;
            }
            /// <summary>
            /// Builds or finds a definition from an absolute position string; a zero native handle
            /// gives null.
            /// </summary>
            public Data_LO_SiteDefinition GetAbsolute ( UString positionAbsolute ) {
                // A null positionAbsolute throws NullReferenceException here, before the native
                // call.
                IntPtr nativepositionAbsolute = positionAbsolute.instance;
                IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Factory_GetAbsolute_UString( nativepositionAbsolute  );
                Data_LO_SiteDefinition managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_LO_SiteDefinition.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_LO_SiteDefinition_Release( nativeRet );
                    }
                }
                GC.KeepAlive(positionAbsolute);
                return managedRet;
            }
            /// <summary>
            /// Each of the three UStrings must be non-null, since all their handles are read before
            /// the native call. Their raw handles are passed in the order start, end, distance.
            /// </summary>
            public Data_LO_SiteDefinition GetRelativeLO ( UString startStation , UString endStation , UString distance ) {
                IntPtr nativestartStation = startStation.instance;
                IntPtr nativeendStation = endStation.instance;
                IntPtr nativedistance = distance.instance;
                IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_Factory_GetRelativeLO_UString_UString_UString( nativestartStation , nativeendStation , nativedistance  );
                Data_LO_SiteDefinition managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_LO_SiteDefinition.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_LO_SiteDefinition_Release( nativeRet );
                    }
                }
                // All three arguments are kept alive until after the native call, so none of their
                // handles can be finalized while it runs.
                GC.KeepAlive(startStation);
                GC.KeepAlive(endStation);
                GC.KeepAlive(distance);
                return managedRet;
            }
            /// <summary>
            /// Override the DjineeFactory base uses to wrap a non-zero handle; the new wrapper owns
            /// it from then on.
            /// </summary>
            internal override Data_LO_SiteDefinition CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_LO_SiteDefinition(native);
            }
        }

        public bool IsType_Data_LO_SiteDefinition () {
            bool ret = Djinee.Data_LO_SiteDefinition_IsType_Data_LO_SiteDefinition( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Converts to the same kind through the native side and wraps the result with this class's
        /// own Factory; a zero handle gives null.
        /// </summary>
        public Data_LO_SiteDefinition AsType_Data_LO_SiteDefinition () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_AsType_Data_LO_SiteDefinition( instance );
            Data_LO_SiteDefinition managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_LO_SiteDefinition_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_Data_LO_SiteDefinition_Absolute () {
            bool ret = Djinee.Data_LO_SiteDefinition_IsType_Data_LO_SiteDefinition_Absolute( instance );
            GC.KeepAlive(this);
            return ret;
        }

        public Data_LO_SiteDefinition_Absolute AsType_Data_LO_SiteDefinition_Absolute () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_AsType_Data_LO_SiteDefinition_Absolute( instance );
            Data_LO_SiteDefinition_Absolute managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                // The absolute kind's factory wraps the handle, and when found is set the handle
                // is released with the absolute kind's release. The factory and release function
                // always match the kind of the handle.
                managedRet = Data_LO_SiteDefinition_Absolute.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_LO_SiteDefinition_Absolute_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_Data_LO_SiteDefinition_Relative_LO () {
            bool ret = Djinee.Data_LO_SiteDefinition_IsType_Data_LO_SiteDefinition_Relative_LO( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same steps as the absolute conversion, using Data_LO_SiteDefinition_Relative_LO.Factory
        /// and its matching release.
        /// </summary>
        public Data_LO_SiteDefinition_Relative_LO AsType_Data_LO_SiteDefinition_Relative_LO () {
            IntPtr nativeRet = Djinee.Data_LO_SiteDefinition_AsType_Data_LO_SiteDefinition_Relative_LO( instance );
            Data_LO_SiteDefinition_Relative_LO managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_LO_SiteDefinition_Relative_LO.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_LO_SiteDefinition_Relative_LO_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Reads the kind from the native side as an int and casts it to the enum.
        /// </summary>
        public SiteDefinitionType GetSiteType () {
            int nativeRet = Djinee.Data_LO_SiteDefinition_GetSiteType( instance );
            // The cast does no range check, so an int with no named SiteDefinitionType member
            // still comes back as that numeric enum value.
            SiteDefinitionType managedRet = (SiteDefinitionType)nativeRet;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Created once: the write lock is entered only while factoryInstance is null, and the null
        /// check is repeated under it.
        /// </summary>
        public static Data_LO_SiteDefinitionFactory Factory {
            get {
                Data_LO_SiteDefinitionFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_LO_SiteDefinitionFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Handle owned by this wrapper, set non-zero by the constructor and cleared by the
        /// finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_LO_SiteDefinition ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases a non-zero handle once and zeroes it, so a repeated run releases nothing.
        /// </summary>
        ~Data_LO_SiteDefinition () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_LO_SiteDefinition_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_LO_SiteDefinitionFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
