/*
 * Wraps a native shape geometry. It has a color and a line size that can be read and set, and
 * indexed collections of 2D and 3D polygons, polylines and points. Each collection is read through
 * a count getter and an index getter; the index goes to the native call as is, and a zero pointer
 * comes back as null. The geometry can also create 2D and 3D bounding boxes. New instances come
 * from Factory.Get, which makes a fresh default native object on each call instead of going
 * through a shared factory.
 */
namespace BradaTo.SDK {
    public class ShapeGeometry {
        public Color4 GetColor() {
            // To change the color, pass a Color4 to SetColor. The result here is a new wrapper
            // around the pointer returned by the native call, or null when that pointer is zero.
            var retPtr = Djinee.ShapeGeometry_GetColor(instance);
            var ret = System.IntPtr.Zero != retPtr ? new Color4(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public void SetColor(Color4 newColor) {
            // There is no null check, so a null newColor throws NullReferenceException here,
            // before the native call is made.
            var colorPtr = newColor.instance;
            Djinee.ShapeGeometry_SetColor_Color4(instance, colorPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(newColor);
        }

        public double GetLineSize() {
            var ret = Djinee.ShapeGeometry_GetLineSize(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public void SetLineSize(double newLineSize) {
            // The line size is passed as given; this wrapper does no range checking.
            Djinee.ShapeGeometry_SetLineSize_Float64(instance, newLineSize);
            System.GC.KeepAlive(this);
        }

        public int GetNumPolygons2D() {
            var ret = Djinee.ShapeGeometry_GetNumPolygons2D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public Polygon2D GetPolygon2DAt(int index) {
            // The index is not checked in this wrapper. It is passed straight to the native call,
            // and a zero pointer result becomes null rather than an exception.
            var retPtr = Djinee.ShapeGeometry_GetPolygon2DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new Polygon2D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public int GetNumPolygons3D() {
            var ret = Djinee.ShapeGeometry_GetNumPolygons3D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public Polygon3D GetPolygon3DAt(int index) {
            var retPtr = Djinee.ShapeGeometry_GetPolygon3DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new Polygon3D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public int GetNumPolylines2D() {
            var ret = Djinee.ShapeGeometry_GetNumPolylines2D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public Polyline2D GetPolyline2DAt(int index) {
            var retPtr = Djinee.ShapeGeometry_GetPolyline2DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new Polyline2D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public int GetNumPolylines3D() {
            var ret = Djinee.ShapeGeometry_GetNumPolylines3D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public Polyline3D GetPolyline3DAt(int index) {
            var retPtr = Djinee.ShapeGeometry_GetPolyline3DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new Polyline3D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public int GetNumPoints2D() {
            var ret = Djinee.ShapeGeometry_GetNumPoints2D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public PointD2 GetPoint2DAt(int index) {
            // Same unchecked index handling as the polygon and polyline getters.
            var retPtr = Djinee.ShapeGeometry_GetPoint2DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new PointD2(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public int GetNumPoints3D() {
            var ret = Djinee.ShapeGeometry_GetNumPoints3D(instance);
            System.GC.KeepAlive(this);
            return ret;
        }

        public PointD3 GetPoint3DAt(int index) {
            var retPtr = Djinee.ShapeGeometry_GetPoint3DAt_IndexT(instance, index);
            var ret = System.IntPtr.Zero != retPtr ? new PointD3(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public BBox2D CreateBBox2D() {
            // Each call builds a new BBox2D wrapper from the native result. Nothing is cached, so
            // repeated calls give separate objects.
            var retPtr = Djinee.ShapeGeometry_CreateBBox2D(instance);
            var ret = System.IntPtr.Zero != retPtr ? new BBox2D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        public BBox3D CreateBBox3D() {
            var retPtr = Djinee.ShapeGeometry_CreateBBox3D(instance);
            var ret = System.IntPtr.Zero != retPtr ? new BBox3D(retPtr) : null;
            System.GC.KeepAlive(this);
            return ret;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal ShapeGeometry(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~ShapeGeometry() {
            // Release runs at most once per wrapper, since the handle is zeroed afterwards.
            if (System.IntPtr.Zero != instance) {
                Djinee.ShapeGeometry_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        public static class Factory {
            public static ShapeGeometry Get() {
                // Each Get call makes a new default native geometry and a wrapper that owns it;
                // the constructor asserts that the pointer is nonzero.
                var native = Djinee.ShapeGeometry_DefaultCTR();
                var ret = new ShapeGeometry(native);
                return ret;
            }
        }
    }
}
