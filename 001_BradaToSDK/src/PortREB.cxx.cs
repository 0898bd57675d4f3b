/*
 * Wraps a native PortREB object that exposes a name and meshes and can be exported to a file
 * location. The nested factory yields instances in three ways: an empty one from Get, one loaded
 * from a single file, or one loaded from a pair of vertex and triangle files. Each of these
 * returns null when the native side returns a zero pointer. After creation a caller may set the
 * name, add meshes with AddMesh, read a mesh back with GetMesh and then call TryExport, whose
 * boolean result is the native success flag. Each wrapper owns its handle until the finalizer
 * releases it.
 */
using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents PortREB.
    /// </summary>
    public class PortREB {

        /// <summary>
        /// Calls native method GetName.
        /// </summary>
        public UString GetName() {
            var __result0 = Djinee.PortREB_GetName(this.instance);
            // A zero pointer yields null. Otherwise the returned pointer is wrapped directly in a
            // new UString, without the factory lookup and ownership check used for Mesh results.
            var result = IntPtr.Zero != __result0 ? new UString(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method SetName.
        /// </summary>
        public void SetName(UString name) {
            // The name is dereferenced without a null check, so passing null throws a
            // NullReferenceException before any native call is made.
            var name_native = name.instance;
            Djinee.PortREB_SetName_UString(this.instance, name_native);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
        }

        /// <summary>
        /// Calls native method GetMesh.
        /// </summary>
        public Mesh GetMesh() {
            var __result0 = Djinee.PortREB_GetMesh(this.instance);
            Mesh result;
            // Null comes back when the native side returns no mesh, so callers must check the
            // result before using it.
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
            return result;
        }

        /// <summary>
        /// Calls native method AddMesh.
        /// </summary>
        public void AddMesh(Mesh mesh) {
            // Unlike SetName, this tolerates a null mesh and sends it to native code as a zero
            // pointer. KeepAlive is then skipped because there is no wrapper to keep.
            var mesh_native = mesh != null ? mesh.instance : IntPtr.Zero;
            Djinee.PortREB_AddMesh_Mesh(this.instance, mesh_native);
            GC.KeepAlive(this);
            if (mesh != null) {
                GC.KeepAlive(mesh);
            }
        }

        /// <summary>
        /// Calls native method TryExport.
        /// </summary>
        public bool TryExport(Location rebFile) {
            var rebFile_native = rebFile.instance;
            // Returns the native success flag. The rebFile wrapper is kept alive until the native
            // export has used its handle.
            var result = Djinee.PortREB_TryExport_Location(this.instance, rebFile_native);
            GC.KeepAlive(this);
            GC.KeepAlive(rebFile);
            return result;
        }

        /// <summary>
        /// If the PortREBFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of PortREBFactory.
        /// </summary>
        public static PortREBFactory Factory {
            get {
                var result = PortREB.factoryInstance;
                if (null == result) {
                    // This is the same double-checked creation as in the other wrappers: only the
                    // first caller that still finds no factory under the write lock creates one.
                    locker.EnterWriteLock();
                    if (null == PortREB.factoryInstance) {
                        PortREB.factoryInstance = new PortREBFactory();
                    }
                    result = PortREB.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal PortREB(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~PortREB() {
            // The release happens at most once per wrapper because the field is zeroed afterwards.
            if (IntPtr.Zero != this.instance) {
                Djinee.PortREB_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static PortREBFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for PortREB. There exists exactly one instance 
        /// of this class, which can be accessed with PortREB.Factory.
        /// </summary>
        public class PortREBFactory : DjineeFactory<PortREB> {

            /// <summary>
            /// Calls native method PortREB_Factory_Get.
            /// </summary>
            public PortREB Get() {
                // This call takes no arguments, so there is nothing to keep alive. A zero result
                // still maps to null.
                var __result0 = Djinee.PortREB_Factory_Get();
                PortREB result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = PortREB.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.PortREB_Release(__result0);
                    }
                }
                return result;
            }

            /// <summary>
            /// Calls native method PortREB_Factory_TryLoad_Location.
            /// </summary>
            public PortREB TryLoad(Location rebFile) {
                var rebFile_native = rebFile.instance;
                // A zero result maps to null, so callers must test the result rather than expect
                // an exception.
                var __result0 = Djinee.PortREB_Factory_TryLoad_Location(rebFile_native);
                PortREB result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = PortREB.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.PortREB_Release(__result0);
                    }
                }
                GC.KeepAlive(rebFile);
                return result;
            }

            /// <summary>
            /// Calls native method PortREB_Factory_TryLoad_Location_Location.
            /// </summary>
            public PortREB TryLoad(Location verticesFile, Location triangleFile) {
                var verticesFile_native = verticesFile.instance;
                var triangleFile_native = triangleFile.instance;
                // The two locations are passed in the order vertices, then triangles, and both are
                // kept alive until after the native call.
                var __result0 = Djinee.PortREB_Factory_TryLoad_Location_Location(verticesFile_native, triangleFile_native);
                PortREB result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    result = PortREB.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.PortREB_Release(__result0);
                    }
                }
                GC.KeepAlive(verticesFile);
                GC.KeepAlive(triangleFile);
                return result;
            }

            /// <summary>
            /// Builds the managed wrapper for a non-zero native handle. The assertion repeats the
            /// constructor's own check.
            /// </summary>
            internal override PortREB CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new PortREB(native);
            }

        }

    } // end class PortREB

} // end namespace BradaTo.SDK
