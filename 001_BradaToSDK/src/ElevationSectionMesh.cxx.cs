using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents ElevationSectionMesh.
    /// </summary>
    public class ElevationSectionMesh {

        /// <summary>
        /// Calls native method GetMeshData.
        /// </summary>
        public SortedMesh GetMeshData() {
            // A zero result gives null. Otherwise the factory decides whether this wrapper takes
            // over the native reference or releases the surplus one.
            var __result0 = Djinee.ElevationSectionMesh_GetMeshData(this.instance);
            SortedMesh result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                result = SortedMesh.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.SortedMesh_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method SetMeshData.
        /// </summary>
        public void SetMeshData(SortedMesh mesh) {
            // Null is allowed here and is passed to the native side as a zero handle. What that
            // does is up to the native code.
            var mesh_native = mesh != null ? mesh.instance : IntPtr.Zero;
            Djinee.ElevationSectionMesh_SetMeshData_SortedMesh(this.instance, mesh_native);
            GC.KeepAlive(this);
            // KeepAlive is only needed when a real mesh was passed in.
            if (mesh != null) {
                GC.KeepAlive(mesh);
            }
        }

        /// <summary>
        /// Calls native method GetResourceID.
        /// </summary>
        public UString GetResourceID() {
            var __result0 = Djinee.ElevationSectionMesh_GetResourceID(this.instance);
            // A zero pointer gives null, and a non-zero one is wrapped directly without the
            // factory.
            var result = IntPtr.Zero != __result0 ? new UString(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method GetBBox2D.
        /// </summary>
        public BBox2D GetBBox2D() {
            var __result0 = Djinee.ElevationSectionMesh_GetBBox2D(this.instance);
            var result = IntPtr.Zero != __result0 ? new BBox2D(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TrySetToLoaded.
        /// </summary>
        public bool TrySetToLoaded() {
            var result = Djinee.ElevationSectionMesh_TrySetToLoaded(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method IsLoaded.
        /// </summary>
        public bool IsLoaded() {
            var result = Djinee.ElevationSectionMesh_IsLoaded(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method LoadFailed.
        /// </summary>
        public bool LoadFailed() {
            var result = Djinee.ElevationSectionMesh_LoadFailed(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryLoad.
        /// </summary>
        public bool TryLoad() {
            var result = Djinee.ElevationSectionMesh_TryLoad(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method IsDefined.
        /// </summary>
        public bool IsDefined(double x, double y) {
            var result = Djinee.ElevationSectionMesh_IsDefined_Float64_Float64(this.instance, x, y);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method GetHeight.
        /// </summary>
        public double GetHeight(double x, double y) {
            var result = Djinee.ElevationSectionMesh_GetHeight_Float64_Float64(this.instance, x, y);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryGetHeightRange.
        /// </summary>
        public bool TryGetHeightRange(ref double aimMinHeight, ref double aimMaxHeight) {
            // The values are copied into locals and back after the call, so the caller sees
            // whatever the native side wrote, even on failure.
            var aimMinHeight_0 = aimMinHeight;
            var aimMaxHeight_0 = aimMaxHeight;
            var result = Djinee.ElevationSectionMesh_TryGetHeightRange_Float64_Float64(this.instance, ref aimMinHeight_0, ref aimMaxHeight_0);
            GC.KeepAlive(this);
            aimMinHeight = aimMinHeight_0;
            aimMaxHeight = aimMaxHeight_0;
            return result;
        }

        /// <summary>
        /// Calls native method TryGetMesh.
        /// </summary>
        public Mesh TryGetMesh() {
            var __result0 = Djinee.ElevationSectionMesh_TryGetMesh(this.instance);
            Mesh result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                // When the factory reports callerOwns, the surplus native reference is released
                // and the reference count stays balanced.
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
            // The polygons argument must not be null, because its handle is read without a check.
            var polygons_native = polygons.instance;
            // The enum values are passed as int, so the managed and native numbering must stay
            // aligned.
            var meshOp_native = (int) meshOp;
            var heightOp_native = (int) heightOp;
            var __result0 = Djinee.ElevationSectionMesh_TryGetRestrictedMesh_Array_Polygon3D_MeshOperation_HeightFrom(this.instance, polygons_native, meshOp_native, heightOp_native);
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
            GC.KeepAlive(polygons);
            return result;
        }

        /// <summary>
        /// Tests whether the dynamic type of this object is ElevationSection or a descendent thereof.
        /// </summary>
        public bool IsType_ElevationSection() {
            var result = Djinee.ElevationSectionMesh_IsType_ElevationSection(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// If this object's dynamic type is ElevationSection, or a descendent thereof, then AsType_ElevationSection will return the instance of this object
        /// cast to the type ElevationSection. Otherwise, it will return null.
        /// </summary>
        public ElevationSection AsType_ElevationSection() {
            var __result0 = Djinee.ElevationSectionMesh_AsType_ElevationSection(this.instance);
            ElevationSection result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                // The cast result shares the same native object, and ownership is settled through
                // the ElevationSection factory.
                result = ElevationSection.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.ElevationSection_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// If the ElevationSectionMeshFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of ElevationSectionMeshFactory.
        /// </summary>
        public static ElevationSectionMeshFactory Factory {
            get {
                // Double-checked creation: the fast path reads without the lock, and the check is
                // repeated under the write lock so only one factory is created.
                var result = ElevationSectionMesh.factoryInstance;
                if (null == result) {
                    locker.EnterWriteLock();
                    if (null == ElevationSectionMesh.factoryInstance) {
                        ElevationSectionMesh.factoryInstance = new ElevationSectionMeshFactory();
                    }
                    result = ElevationSectionMesh.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal ElevationSectionMesh(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// The finalizer releases the handle once and zeroes it to prevent a second release.
        /// </summary>
        ~ElevationSectionMesh() {
            if (IntPtr.Zero != this.instance) {
                Djinee.ElevationSectionMesh_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static ElevationSectionMeshFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for ElevationSectionMesh. There exists exactly one instance 
        /// of this class, which can be accessed with ElevationSectionMesh.Factory.
        /// </summary>
        public class ElevationSectionMeshFactory : DjineeFactory<ElevationSectionMesh> {

            /// <summary>
            /// Calls native method ElevationSectionMesh_Factory_Get_UString_BBox2D.
            /// </summary>
            public ElevationSectionMesh Get(UString resourceID, BBox2D bbox) {
                // Neither the resource ID nor the box may be null, because both handles are read
                // directly.
                var resourceID_native = resourceID.instance;
                var bbox_native = bbox.instance;
                var __result0 = Djinee.ElevationSectionMesh_Factory_Get_UString_BBox2D(resourceID_native, bbox_native);
                ElevationSectionMesh result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = ElevationSectionMesh.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.ElevationSectionMesh_Release(__result0);
                    }
                }
                GC.KeepAlive(resourceID);
                GC.KeepAlive(bbox);
                return result;
            }

            internal override ElevationSectionMesh CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new ElevationSectionMesh(native);
            }

        }

    } // end class ElevationSectionMesh

} // end namespace BradaTo.SDK
