/*
 * Wraps a native module that loads and saves DAProjekt projects from D11 files. The static TryGet
 * obtains the module handle and maps it to a shared wrapper, or returns null when the native side
 * gives none. TryGetFromD11 returns a project through DAProjekt's shared factory, and TrySaveToD11
 * writes a project to a location and reports the native success flag.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class DatenaufmassModule {

        #region Members

        /// <summary>
        /// Native handle owned by this wrapper until the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal DatenaufmassModule(IntPtr native) {
            // Only non-zero handles reach here, via CreateManaged.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~DatenaufmassModule() {
            // Single release of the owned reference, guarded by zeroing the handle.
            if (IntPtr.Zero != this.instance) {
                Djinee.DatenaufmassModule_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public static DatenaufmassModule TryGet() {
            // Static call with no wrapper arguments, so there is nothing to keep alive; a zero
            // handle means no module and yields null.
            IntPtr native = Djinee.DatenaufmassModule_TryGet();
            DatenaufmassModule res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                res = Factory.Get(out found, native);
                // Releases the surplus reference when an existing wrapper was reused, so the one
                // wrapper is its only holder.
                if (found) {
                    Djinee.DatenaufmassModule_Release(native);
                }
            }

            return res;
        }
        public DAProjekt TryGetFromD11(Location d11File) {
            // d11File must be non-null; a zero result gives null instead of a project.
            IntPtr d11File_1 = d11File.instance;
            IntPtr native = Djinee.DatenaufmassModule_TryGetFromD11_Location(this.instance, d11File_1);
            DAProjekt res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Projects loaded here share DAProjekt's handle-to-wrapper mapping with other
                // DAProjekt lookups.
                res = DAProjekt.Factory.Get(out found, native);
                if (found) {
                    Djinee.DAProjekt_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(d11File);
            return res;
        }
        public Boolean TrySaveToD11(DAProjekt projekt, Location d11File) {
            // A null project is forwarded as a zero handle, while d11File is required.
            IntPtr projekt_1 = (null != projekt) ? projekt.instance : IntPtr.Zero;
            IntPtr d11File_1 = d11File.instance;
            Boolean res = Djinee.DatenaufmassModule_TrySaveToD11_DAProjekt_Location(this.instance, projekt_1, d11File_1);
            GC.KeepAlive(this);
            if (null != projekt) {
                GC.KeepAlive(projekt);
            }
            GC.KeepAlive(d11File);
            return res;
        }

        #endregion

        #region Nested type: DatenaufmassModuleFactory

        /// <summary>
        /// Special factory class that will help with the actual instantiation.
        /// </summary>
        ///
        public class DatenaufmassModuleFactory : DjineeFactory<DatenaufmassModule> {

            #region Methods

            /// <summary>
            /// Our overridable hook called by our superclass, if needed
            /// </summary>
            ///
            internal override DatenaufmassModule CreateManaged(IntPtr native) {
                // Creates the wrapper for a handle the factory has not mapped before.
                ILog.Assert(IntPtr.Zero != native);
                return new DatenaufmassModule(native);
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Lazily created factory shared by TryGet and any other lookups.
        /// </summary>
        private static DatenaufmassModuleFactory factoryInstance = null;

        /// <summary>
        /// Our internal sync primitive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The factory exposed by this type.
        /// </summary>
        ///
        public static DatenaufmassModule.DatenaufmassModuleFactory Factory {
            get {
                // Only callers that find the cache empty lock, re-check and create it.
                DatenaufmassModule.DatenaufmassModuleFactory res = factoryInstance;
                if (null == res) {
                    locker.EnterWriteLock();
                    if (null == DatenaufmassModule.factoryInstance) {
                        DatenaufmassModule.factoryInstance = new DatenaufmassModule.DatenaufmassModuleFactory();
                    }
                    res = DatenaufmassModule.factoryInstance;
                    locker.ExitWriteLock();
                }

                return res;
            }
        }

        #endregion
    }
}
