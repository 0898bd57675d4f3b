/*
 * Wraps a native building importer that reads building data from files and exposes the imported
 * buildings. The nested factory's TryImport methods pass file locations and options to native
 * import routines and return null when the native side gives back a zero handle. Otherwise the
 * shared factory maps the handle to one managed wrapper. The instance methods then query or change
 * the imported set: geo system, settings file, transformation, zero point, and the building count
 * and index. Every native call that uses a raw handle keeps the owning wrappers alive until the
 * call returns.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class BuildingImporter {

        #region Members

        /// <summary>
        /// Native handle owned by this wrapper, non-zero from construction until the finalizer
        /// releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal BuildingImporter(IntPtr native) {
            // The factory's CreateManaged is the only shown caller, and it asserts the same
            // condition before constructing.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~BuildingImporter() {
            // Releases this wrapper's single native reference; the zeroing guards against
            // releasing twice.
            if (IntPtr.Zero != this.instance) {
                Djinee.BuildingImporter_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public GeoSystem TryGetGeoSystem() {
            // Returns null when the importer reports no geo system; otherwise it returns the
            // GeoSystem wrapper tied to that handle.
            IntPtr native = Djinee.BuildingImporter_TryGetGeoSystem(this.instance);
            GeoSystem res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Existing wrappers are reused per handle; the surplus native reference is
                // released only when an existing wrapper was reused.
                res = GeoSystem.Factory.Get(out found, native);
                if (found) {
                    Djinee.GeoSystem_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean TryHandleSettingsFile(Location settingsFile) {
            // settingsFile is dereferenced directly, so a null argument throws a
            // NullReferenceException before any native call.
            IntPtr settingsFile_1 = settingsFile.instance;
            Boolean res = Djinee.BuildingImporter_TryHandleSettingsFile_Location(this.instance, settingsFile_1);
            GC.KeepAlive(this);
            GC.KeepAlive(settingsFile);
            return res;
        }
        public Boolean TryTransform(Transformer transformer) {
            // A null transformer is forwarded as a zero handle; the native Boolean result is
            // returned unchanged.
            IntPtr transformer_1 = (null != transformer) ? transformer.instance : IntPtr.Zero;
            Boolean res = Djinee.BuildingImporter_TryTransform_Transformer(this.instance, transformer_1);
            GC.KeepAlive(this);
            if (null != transformer) {
                GC.KeepAlive(transformer);
            }
            return res;
        }
        public void SetToZero(out PointD3 aimZero) {
            // aimZero is always given a fresh PointD3 from its factory before the native call
            // receives its handle by reference.
            aimZero = PointD3.Factory.Get();
            IntPtr aimZero_1 = aimZero.instance;
            Djinee.BuildingImporter_SetToZero_PointD3(this.instance, ref aimZero_1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimZero);
        }
        public Int32 GetNumBuildings() {
            // Count of buildings held by the importer; GetBuildingAt takes indices against this
            // count.
            Int32 res = Djinee.BuildingImporter_GetNumBuildings(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public Building GetBuildingAt(Int32 index) {
            IntPtr native = Djinee.BuildingImporter_GetBuildingAt_IndexT(this.instance, index);
            Building res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Goes through Building's shared factory so repeated lookups of the same native
                // building return one wrapper, releasing the surplus reference when it was already
                // known.
                res = Building.Factory.Get(out found, native);
                if (found) {
                    Djinee.Building_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }

        #endregion

        #region Nested type: BuildingImporterFactory

        /// <summary>
        /// Special factory class that will help with the actual instantiation.
        /// </summary>
        ///
        public class BuildingImporterFactory : DjineeFactory<BuildingImporter> {

            #region Methods

            /// <summary>
            /// This is where we actually *create* our own type.
            /// </summary>
            ///
            public BuildingImporter TryImportAPS(Location apsFile) {
                // apsFile must be non-null; a zero result handle means the import failed and
                // yields null.
                IntPtr apsFile_1 = apsFile.instance;
                IntPtr native = Djinee.BuildingImporter_Factory_TryImportAPS_Location(apsFile_1);
                BuildingImporter res;
                if (IntPtr.Zero == native) {
                    res = null;
                } else {
                    Boolean found = false;
                    // The lookup uses the shared BuildingImporter.Factory instance so all
                    // importers share one handle-to-wrapper mapping.
                    res = BuildingImporter.Factory.Get(out found, native);
                    if (found) {
                        Djinee.BuildingImporter_Release(native);
                    }
                }
                GC.KeepAlive(apsFile);
                return res;
            }
            public BuildingImporter TryImportCityGML(Location cgmlFile, Boolean fixTriangleMessup, Boolean fixOrientations, Boolean isPlacedOnDTM) {
                IntPtr cgmlFile_1 = cgmlFile.instance;
                // The three Boolean options are forwarded unchanged to the native CityGML import;
                // cgmlFile must be non-null.
                IntPtr native = Djinee.BuildingImporter_Factory_TryImportCityGML_Location_bool_bool_bool(cgmlFile_1, fixTriangleMessup, fixOrientations, isPlacedOnDTM);
                BuildingImporter res;
                if (IntPtr.Zero == native) {
                    res = null;
                } else {
                    Boolean found = false;
                    res = BuildingImporter.Factory.Get(out found, native);
                    if (found) {
                        Djinee.BuildingImporter_Release(native);
                    }
                }
                GC.KeepAlive(cgmlFile);
                return res;
            }
            public BuildingImporter TryImportShape(Location shpFile, UString buildingNumberExpression, UString heightExpression, UString nameExpression, UString adressExpression, UString cgmlIDExpression, UString descriptionExpression, Boolean isPlacedOnDTM, Boolean utf8Encoded) {
                // The file and all six expression strings are dereferenced directly, so each must
                // be non-null.
                IntPtr shpFile_1 = shpFile.instance;
                IntPtr buildingNumberExpression_1 = buildingNumberExpression.instance;
                IntPtr heightExpression_1 = heightExpression.instance;
                IntPtr nameExpression_1 = nameExpression.instance;
                IntPtr adressExpression_1 = adressExpression.instance;
                IntPtr cgmlIDExpression_1 = cgmlIDExpression.instance;
                IntPtr descriptionExpression_1 = descriptionExpression.instance;
                IntPtr native = Djinee.BuildingImporter_Factory_TryImportShape_Location_UString_UString_UString_UString_UString_UString_bool_bool(shpFile_1, buildingNumberExpression_1, heightExpression_1, nameExpression_1, adressExpression_1, cgmlIDExpression_1, descriptionExpression_1, isPlacedOnDTM, utf8Encoded);
                BuildingImporter res;
                if (IntPtr.Zero == native) {
                    res = null;
                } else {
                    Boolean found = false;
                    res = BuildingImporter.Factory.Get(out found, native);
                    if (found) {
                        Djinee.BuildingImporter_Release(native);
                    }
                }
                // Every wrapped argument is kept alive until after the native import has used its
                // raw handle.
                GC.KeepAlive(shpFile);
                GC.KeepAlive(buildingNumberExpression);
                GC.KeepAlive(heightExpression);
                GC.KeepAlive(nameExpression);
                GC.KeepAlive(adressExpression);
                GC.KeepAlive(cgmlIDExpression);
                GC.KeepAlive(descriptionExpression);
                return res;
            }

            /// <summary>
            /// Our overridable hook called by our superclass, if needed
            /// </summary>
            ///
            internal override BuildingImporter CreateManaged(IntPtr native) {
                // Builds the wrapper that takes over the native reference, which the finalizer
                // releases later.
                ILog.Assert(IntPtr.Zero != native);
                return new BuildingImporter(native);
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Lazily created single factory instance shared by all callers of Factory.
        /// </summary>
        private static BuildingImporterFactory factoryInstance = null;

        /// <summary>
        /// Our internal sync primitive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The factory exposed by this type.
        /// </summary>
        ///
        public static BuildingImporter.BuildingImporterFactory Factory {
            get {
                // Reads the cached factory without locking; only the first callers, who find it
                // null, take the lock, re-check and create it once.
                BuildingImporter.BuildingImporterFactory res = factoryInstance;
                if (null == res) {
                    // The re-check under the write lock stops two threads that both saw null from
                    // each creating their own factory.
                    locker.EnterWriteLock();
                    if (null == BuildingImporter.factoryInstance) {
                        BuildingImporter.factoryInstance = new BuildingImporter.BuildingImporterFactory();
                    }
                    res = BuildingImporter.factoryInstance;
                    locker.ExitWriteLock();
                }

                return res;
            }
        }

        #endregion
    }
}
