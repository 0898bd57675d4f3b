using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents ElevationSectionGrid.
    /// </summary>
    public class ElevationSectionGrid {

        /// <summary>
        /// Calls native method GetNumCellsX.
        /// </summary>
        public int GetNumCellsX() {
            // GC.KeepAlive after the native call keeps this wrapper reachable until the call
            // returns, so the finalizer cannot release the native handle while native code is
            // still using it.
            var result = Djinee.ElevationSectionGrid_GetNumCellsX(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method GetNumCellsY.
        /// </summary>
        public int GetNumCellsY() {
            var result = Djinee.ElevationSectionGrid_GetNumCellsY(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryGetPositionAt.
        /// </summary>
        public bool TryGetPositionAt(out PointD3 aimPosition, int indexX, int indexY) {
            // The out point is created before the call and passed by ref, so the caller always
            // receives a fresh point even when the call returns false.
            aimPosition = PointD3.Factory.Get();
            var aimPosition_native = aimPosition.instance;
            var result = Djinee.ElevationSectionGrid_TryGetPositionAt_PointD3_IndexT_IndexT(this.instance, ref aimPosition_native, indexX, indexY);
            GC.KeepAlive(this);
            // The new point stays reachable through the call because its native handle is passed
            // by ref; if the native side changes the handle, only the local copy sees the change.
            GC.KeepAlive(aimPosition);
            return result;
        }

        /// <summary>
        /// Calls native method SetHeightGridData.
        /// </summary>
        public void SetHeightGridData(int numCellsX, int numCellsY, IntPtr heights, double undefinedHeight) {
            // The heights pointer is passed through unchanged and the caller owns that memory. The
            // buffer must stay valid for the call and hold the number of values the native side
            // expects for numCellsX by numCellsY.
            Djinee.ElevationSectionGrid_SetHeightGridData_SizeT_SizeT_Float64_Float64(this.instance, numCellsX, numCellsY, heights, undefinedHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls native method GetResourceID.
        /// </summary>
        public UString GetResourceID() {
            var __result0 = Djinee.ElevationSectionGrid_GetResourceID(this.instance);
            // A zero pointer becomes null, so callers must check the resource ID for null. A
            // non-zero pointer is wrapped directly, without the factory and its ownership check.
            var result = IntPtr.Zero != __result0 ? new UString(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method GetBBox2D.
        /// </summary>
        public BBox2D GetBBox2D() {
            var __result0 = Djinee.ElevationSectionGrid_GetBBox2D(this.instance);
            // The box is wrapped the same way as the resource ID, so a zero pointer gives null.
            var result = IntPtr.Zero != __result0 ? new BBox2D(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TrySetToLoaded.
        /// </summary>
        public bool TrySetToLoaded() {
            var result = Djinee.ElevationSectionGrid_TrySetToLoaded(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method IsLoaded.
        /// </summary>
        public bool IsLoaded() {
            var result = Djinee.ElevationSectionGrid_IsLoaded(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method LoadFailed.
        /// </summary>
        public bool LoadFailed() {
            var result = Djinee.ElevationSectionGrid_LoadFailed(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryLoad.
        /// </summary>
        public bool TryLoad() {
            var result = Djinee.ElevationSectionGrid_TryLoad(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method IsDefined.
        /// </summary>
        public bool IsDefined(double x, double y) {
            var result = Djinee.ElevationSectionGrid_IsDefined_Float64_Float64(this.instance, x, y);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method GetHeight.
        /// </summary>
        public double GetHeight(double x, double y) {
            var result = Djinee.ElevationSectionGrid_GetHeight_Float64_Float64(this.instance, x, y);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryGetHeightRange.
        /// </summary>
        public bool TryGetHeightRange(ref double aimMinHeight, ref double aimMaxHeight) {
            // The ref values are copied into locals, passed to the native call and then copied
            // back. The caller's variables therefore get whatever the native side wrote, even when
            // the call returns false.
            var aimMinHeight_0 = aimMinHeight;
            var aimMaxHeight_0 = aimMaxHeight;
            var result = Djinee.ElevationSectionGrid_TryGetHeightRange_Float64_Float64(this.instance, ref aimMinHeight_0, ref aimMaxHeight_0);
            GC.KeepAlive(this);
            aimMinHeight = aimMinHeight_0;
            aimMaxHeight = aimMaxHeight_0;
            return result;
        }

        /// <summary>
        /// Calls native method TryGetMesh.
        /// </summary>
        public Mesh TryGetMesh() {
            var __result0 = Djinee.ElevationSectionGrid_TryGetMesh(this.instance);
            Mesh result;
            // A zero pointer means no mesh was produced, so null is returned.
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                // The factory may reuse a wrapper that already exists for this pointer. If it
                // reports callerOwns, the reference returned by the native call is surplus and is
                // released here so the count stays balanced.
                result = Mesh.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.Mesh_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryGetRestrictedMesh.
        /// </summary>
        public Mesh TryGetRestrictedMesh(Array_Polygon3D polygons, MeshOperation meshOp, HeightFrom heightOp) {
            // The polygons argument is dereferenced without a null check, so passing null throws
            // here before any native call.
            var polygons_native = polygons.instance;
            // The enums go across as their int values, so the managed and native numbering must
            // match.
            var meshOp_native = (int) meshOp;
            var heightOp_native = (int) heightOp;
            var __result0 = Djinee.ElevationSectionGrid_TryGetRestrictedMesh_Array_Polygon3D_MeshOperation_HeightFrom(this.instance, polygons_native, meshOp_native, heightOp_native);
            Mesh result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                result = Mesh.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.Mesh_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            // Keeps the polygon array alive until the native call has finished reading it.
            GC.KeepAlive(polygons);
            return result;
        }

        /// <summary>
        /// Tests whether the dynamic type of this object is ElevationSection or a descendent thereof.
        /// </summary>
        public bool IsType_ElevationSection() {
            var result = Djinee.ElevationSectionGrid_IsType_ElevationSection(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// If this object's dynamic type is ElevationSection, or a descendent thereof, then AsType_ElevationSection will return the instance of this object
        /// cast to the type ElevationSection. Otherwise, it will return null.
        /// </summary>
        public ElevationSection AsType_ElevationSection() {
            var __result0 = Djinee.ElevationSectionGrid_AsType_ElevationSection(this.instance);
            ElevationSection result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                // The cast returns the same native object under another wrapper type, so ownership
                // is settled the same way as for a mesh.
                result = ElevationSection.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.ElevationSection_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// If the ElevationSectionGridFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of ElevationSectionGridFactory.
        /// </summary>
        public static ElevationSectionGridFactory Factory {
            get {
                // The first read takes no lock. The write lock is taken only while the factory is
                // still null, and the second check inside it ensures that racing threads create
                // only one factory.
                var result = ElevationSectionGrid.factoryInstance;
                if (null == result) {
                    // A throw between entering and exiting the lock would leave it held, because
                    // no try/finally surrounds it.
                    locker.EnterWriteLock();
                    if (null == ElevationSectionGrid.factoryInstance) {
                        ElevationSectionGrid.factoryInstance = new ElevationSectionGridFactory();
                    }
                    result = ElevationSectionGrid.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal ElevationSectionGrid(IntPtr native) {
            // Wrappers are built only around non-zero handles, so the finalizer's zero check only
            // matters after release.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// The finalizer releases the native handle once and then zeroes the field so it is never
        /// released twice.
        /// </summary>
        ~ElevationSectionGrid() {
            if (IntPtr.Zero != this.instance) {
                Djinee.ElevationSectionGrid_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static ElevationSectionGridFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for ElevationSectionGrid. There exists exactly one instance 
        /// of this class, which can be accessed with ElevationSectionGrid.Factory.
        /// </summary>
        public class ElevationSectionGridFactory : DjineeFactory<ElevationSectionGrid> {

            /// <summary>
            /// Calls native method ElevationSectionGrid_Factory_Get_UString_BBox2D.
            /// </summary>
            public ElevationSectionGrid Get(UString resourceID, BBox2D bbox) {
                // Both arguments are dereferenced without null checks, so neither may be null.
                var resourceID_native = resourceID.instance;
                var bbox_native = bbox.instance;
                var __result0 = Djinee.ElevationSectionGrid_Factory_Get_UString_BBox2D(resourceID_native, bbox_native);
                ElevationSectionGrid result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    // The native result goes through the same shared factory lookup, so an
                    // existing wrapper for the same handle may be returned.
                    result = ElevationSectionGrid.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.ElevationSectionGrid_Release(__result0);
                    }
                }
                GC.KeepAlive(resourceID);
                GC.KeepAlive(bbox);
                return result;
            }

            internal override ElevationSectionGrid CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new ElevationSectionGrid(native);
            }

        }

    } // end class ElevationSectionGrid

} // end namespace BradaTo.SDK
