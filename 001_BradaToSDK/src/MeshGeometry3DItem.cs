/*
 * Wraps a native mesh-geometry item handle and hands out its placement matrix and its geometry as
 * new managed wrappers around the pointers the native calls return. The wrapper owns its handle
 * and the finalizer releases it. Each accessor calls GC.KeepAlive so the wrapper stays reachable
 * until its native call has returned.
 */
namespace BradaTo.SDK {
    public class MeshGeometry3DItem {
        public MatrixD44 GetPlacement() {
            var retPtr = Djinee.MeshGeometry3DItem_GetPlacement(instance);
            // A zero pointer from the native call becomes null instead of a wrapper, so callers
            // must check the result.
            var ret = System.IntPtr.Zero != retPtr ? new MatrixD44(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public MeshGeometry3D GetGeometry() {
            var retPtr = Djinee.MeshGeometry3DItem_GetGeometry(instance);
            var ret = System.IntPtr.Zero != retPtr ? new MeshGeometry3D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal MeshGeometry3DItem(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~MeshGeometry3DItem() {
            if (System.IntPtr.Zero != instance) {
                Djinee.MeshGeometry3DItem_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        public static class Factory {
            public static MeshGeometry3DItem Get() {
                var native = Djinee.MeshGeometry3DItem_DefaultCTR();
                var ret = new MeshGeometry3DItem(native);
                return ret;
            }
        }
    }
}
