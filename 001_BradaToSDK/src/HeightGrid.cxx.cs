/*
 * Wraps a native height-grid handle, which the nested factory creates either from one mesh or from
 * an array of meshes, each with a raster cell size. CreateMesh then produces a Mesh from the grid.
 * Every non-zero native pointer returned is turned into a managed wrapper through the matching
 * factory's Get, and it is released at once when that call reports that the caller owns it. The
 * handle is stored in the instance field by the constructor and released by the finalizer.
 * GC.KeepAlive after each native call keeps the wrappers reachable until the native code has
 * returned.
 */
using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents HeightGrid.
    /// </summary>
    public class HeightGrid {

        /// <summary>
        /// Calls native method CreateMesh.
        /// </summary>
        public Mesh CreateMesh() {
            // A zero pointer means no mesh was produced, and the method returns null instead of
            // wrapping it.
            var __result0 = Djinee.HeightGrid_CreateMesh(this.instance);
            Mesh result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                result = Mesh.Factory.Get(out callerOwns, __result0);
                // When callerOwns comes back true, the reference returned by the native call is
                // released here before the wrapper is returned; when it is false, it is not
                // released here.
                if (callerOwns) {
                    Djinee.Mesh_Release(__result0);
                }
            }
            // Keeps this object reachable until the native call has finished, so the finalizer
            // cannot release the handle while it is still in use.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// If the HeightGridFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of HeightGridFactory.
        /// </summary>
        public static HeightGridFactory Factory {
            get {
                var result = HeightGrid.factoryInstance;
                // This is double-checked creation: the unlocked read is the fast path, and the
                // second check under the write lock makes two threads that race on first use
                // return the same factory.
                if (null == result) {
                    locker.EnterWriteLock();
                    if (null == HeightGrid.factoryInstance) {
                        HeightGrid.factoryInstance = new HeightGridFactory();
                    }
                    result = HeightGrid.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal HeightGrid(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~HeightGrid() {
            // Checking for zero and clearing the field after the release keep the native handle
            // from being released twice.
            if (IntPtr.Zero != this.instance) {
                Djinee.HeightGrid_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static HeightGridFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for HeightGrid. There exists exactly one instance 
        /// of this class, which can be accessed with HeightGrid.Factory.
        /// </summary>
        public class HeightGridFactory : DjineeFactory<HeightGrid> {

            /// <summary>
            /// Calls native method HeightGrid_Factory_Get_Mesh_Float64.
            /// </summary>
            public HeightGrid Get(Mesh mesh, double rasterCellSize) {
                // A null mesh is passed on as a zero pointer instead of throwing. The Array_Mesh
                // overload below has no such check, so a null array throws there.
                var mesh_native = mesh != null ? mesh.instance : IntPtr.Zero;
                var __result0 = Djinee.HeightGrid_Factory_Get_Mesh_Float64(mesh_native, rasterCellSize);
                HeightGrid result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = HeightGrid.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.HeightGrid_Release(__result0);
                    }
                }
                if (mesh != null) {
                    GC.KeepAlive(mesh);
                }
                return result;
            }

            /// <summary>
            /// Calls native method HeightGrid_Factory_Get_Array_Mesh_Float64.
            /// </summary>
            public HeightGrid Get(Array_Mesh meshs, double rasterCellSize) {
                var meshs_native = meshs.instance;
                var __result0 = Djinee.HeightGrid_Factory_Get_Array_Mesh_Float64(meshs_native, rasterCellSize);
                HeightGrid result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = HeightGrid.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.HeightGrid_Release(__result0);
                    }
                }
                GC.KeepAlive(meshs);
                return result;
            }

            internal override HeightGrid CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new HeightGrid(native);
            }

        }

    } // end class HeightGrid

} // end namespace BradaTo.SDK
