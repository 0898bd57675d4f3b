/*
 * Wraps a native modeller built for one Building, which produces wall and roof geometry. Callers
 * get a modeller from the factory's Get, adjust it with pan, per-area material and ground height,
 * call Generate, and read the results back. GetWall, GetRoof and GetGroundCenter build a new
 * wrapper around each returned handle, while the modeller itself comes from the shared factory so
 * one native modeller maps to one managed object. Each call keeps the involved wrappers alive
 * until the native side returns.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class DjineeBuildingModeller {

        #region Members

        /// <summary>
        /// Native handle owned by this wrapper; it is released once by the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal DjineeBuildingModeller(IntPtr native) {
            // Precondition: the handle is non-zero, which CreateManaged also asserts.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~DjineeBuildingModeller() {
            // Zeroing the handle after release prevents a second release.
            if (IntPtr.Zero != this.instance) {
                Djinee.DjineeBuildingModeller_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public void SetPan(VectorD3 delta) {
            // delta is dereferenced directly and must be non-null.
            IntPtr delta_1 = delta.instance;
            Djinee.DjineeBuildingModeller_SetPan_VectorD3(this.instance, delta_1);
            GC.KeepAlive(this);
            GC.KeepAlive(delta);
        }
        public void SetUserSpecificMaterial(BuildingArea area, Material material) {
            // A null area is forwarded as a zero handle; material must be non-null.
            IntPtr area_1 = (null != area) ? area.instance : IntPtr.Zero;
            IntPtr material_1 = material.instance;
            Djinee.DjineeBuildingModeller_SetUserSpecificMaterial_BuildingArea_Material(this.instance, area_1, material_1);
            GC.KeepAlive(this);
            if (null != area) {
                GC.KeepAlive(area);
            }
            GC.KeepAlive(material);
        }
        public void Generate() {
            Djinee.DjineeBuildingModeller_Generate(this.instance);
            GC.KeepAlive(this);
        }
        public Geometry3D GetWall() {
            // Each call wraps the returned geometry handle in a new Geometry3D, or returns null
            // when the handle is zero.
            IntPtr res_native = Djinee.DjineeBuildingModeller_GetWall(this.instance);
            Geometry3D res__ = (IntPtr.Zero != res_native) ? new Geometry3D(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Geometry3D GetRoof() {
            IntPtr res_native = Djinee.DjineeBuildingModeller_GetRoof(this.instance);
            Geometry3D res__ = (IntPtr.Zero != res_native) ? new Geometry3D(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public PointD2 GetGroundCenter() {
            // New PointD2 wrapper per call, or null for a zero handle.
            IntPtr res_native = Djinee.DjineeBuildingModeller_GetGroundCenter(this.instance);
            PointD2 res__ = (IntPtr.Zero != res_native) ? new PointD2(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public void SetGroundHeight(double newHeight) {
            // The managed double is passed as a 64-bit float.
            Djinee.DjineeBuildingModeller_SetGroundHeight_Float64(this.instance, newHeight);
            GC.KeepAlive(this);
        }

        #endregion

        #region Nested type: DjineeBuildingModellerFactory

        /// <summary>
        /// Special factory class that will help with the actual instantiation.
        /// </summary>
        ///
        public class DjineeBuildingModellerFactory : DjineeFactory<DjineeBuildingModeller> {

            #region Methods

            /// <summary>
            /// This is where we actually *create* our own type.
            /// </summary>
            ///
            public DjineeBuildingModeller Get(Building building) {
                // A null building is sent to the native factory as a zero handle; a zero result
                // comes back as null.
                IntPtr building_1 = (null != building) ? building.instance : IntPtr.Zero;
                IntPtr native = Djinee.DjineeBuildingModeller_Factory_Get_Building(building_1);
                DjineeBuildingModeller res;
                if (IntPtr.Zero == native) {
                    res = null;
                } else {
                    Boolean found = false;
                    // The shared factory may return an existing wrapper for this handle; found
                    // tells whether the native reference obtained here is surplus.
                    res = DjineeBuildingModeller.Factory.Get(out found, native);
                    // When found is set, the extra native reference from the factory call is
                    // released so the count stays balanced with the one wrapper holding it.
                    if (found) {
                        Djinee.DjineeBuildingModeller_Release(native);
                    }
                }
                // The building is kept alive past the native call only when one was given.
                if (null != building) {
                    GC.KeepAlive(building);
                }
                return res;
            }

            /// <summary>
            /// Our overridable hook called by our superclass, if needed
            /// </summary>
            ///
            internal override DjineeBuildingModeller CreateManaged(IntPtr native) {
                // Wraps a handle not yet mapped by the base factory, taking over its reference.
                ILog.Assert(IntPtr.Zero != native);
                return new DjineeBuildingModeller(native);
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Cached factory instance; Get above calls back into it through the Factory property.
        /// </summary>
        private static DjineeBuildingModellerFactory factoryInstance = null;

        /// <summary>
        /// Our internal sync primitive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The factory exposed by this type.
        /// </summary>
        ///
        public static DjineeBuildingModeller.DjineeBuildingModellerFactory Factory {
            get {
                // The lock is taken only when the cache is empty; the re-check inside stores a
                // single factory even under concurrent first access.
                DjineeBuildingModeller.DjineeBuildingModellerFactory res = factoryInstance;
                if (null == res) {
                    locker.EnterWriteLock();
                    if (null == DjineeBuildingModeller.factoryInstance) {
                        DjineeBuildingModeller.factoryInstance = new DjineeBuildingModeller.DjineeBuildingModellerFactory();
                    }
                    res = DjineeBuildingModeller.factoryInstance;
                    locker.ExitWriteLock();
                }

                return res;
            }
        }

        #endregion
    }
}
