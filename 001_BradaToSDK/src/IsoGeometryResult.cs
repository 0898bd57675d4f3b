/*
 * Exposes a native iso-geometry result organised by level: each level has a double value and its
 * own triangles, polygons and polylines, while points are counted and fetched without a level
 * index. Data is read through count-and-index pairs whose counts take the same leading indices as
 * the getters, for example GetNumPolygonPoints(level, poly) with GetPolygonIndexAt(level, poly,
 * point). No index is range-checked here; each int goes straight to native code. Point, polygon
 * and polyline wrappers are built with new, and the result itself is made from a handle through
 * its factory and released in the finalizer.
 */
using System;

namespace BradaTo.SDK
{
    public class IsoGeometryResult
    {
        public int GetNumLevels()
        {
            int aReturn = Djinee.IsoGeometryResult_GetNumLevels(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public double GetLevelValue(int levelIndex)
        {
            // The level value is a double read straight from native code; levelIndex is not
            // range-checked here.
            double aReturn = Djinee.IsoGeometryResult_GetLevelValue_IndexT(instance, levelIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        public int GetNumPoints()
        {
            int aReturn = Djinee.IsoGeometryResult_GetNumPoints(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="pointIndex">
        /// [in]
        /// </param>
        public PointD3 GetPointAt(int pointIndex)
        {
            IntPtr aRetval = Djinee.IsoGeometryResult_GetPointAt_IndexT(instance, pointIndex);
            // A zero handle becomes null; otherwise a new PointD3 wrapper is made on each call,
            // since no factory is used for points.
            PointD3 aReturn = (IntPtr.Zero != aRetval) ? new PointD3(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public int GetNumTriangles(int levelIndex)
        {
            // Triangle counts are per level and pair with GetTriangleAt, which takes the same
            // levelIndex plus a triangle index.
            int aReturn = Djinee.IsoGeometryResult_GetNumTriangles_IndexT(instance, levelIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="aimA">
        /// [in][out]
        /// </param>
        /// <param name="aimB">
        /// [in][out]
        /// </param>
        /// <param name="aimC">
        /// [in][out]
        /// </param>
        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="triangleIndex">
        /// [in]
        /// </param>
        public void GetTriangleAt(ref int aimA, ref int aimB, ref int aimC, int levelIndex, int triangleIndex)
        {
            // The three corner values are passed in as starting values and copied back after the
            // call; the method returns void, so no success flag comes with them.
            int aInternalImplA = aimA;
            int aInternalImplB = aimB;
            int aInternalImplC = aimC;
            Djinee.IsoGeometryResult_GetTriangleAt_IndexT_IndexT_IndexT_IndexT_IndexT(instance, ref aInternalImplA, ref aInternalImplB, ref aInternalImplC, levelIndex, triangleIndex);
            GC.KeepAlive(this);
            aimA = aInternalImplA;
            aimB = aInternalImplB;
            aimC = aInternalImplC;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public int GetNumPolygons(int levelIndex)
        {
            // Polygon data is read in three steps: GetNumPolygons per level, GetNumPolygonPoints
            // per polygon, then GetPolygonIndexAt per point; CreatePolygon returns a Polygon3D for
            // the same level and polygon index instead.
            int aReturn = Djinee.IsoGeometryResult_GetNumPolygons_IndexT(instance, levelIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        public int GetNumPolygonPoints(int levelIndex, int polyIndex)
        {
            int aReturn = Djinee.IsoGeometryResult_GetNumPolygonPoints_IndexT_IndexT(instance, levelIndex, polyIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        /// <param name="pointIndex">
        /// [in]
        /// </param>
        public int GetPolygonIndexAt(int levelIndex, int polyIndex, int pointIndex)
        {
            int aReturn = Djinee.IsoGeometryResult_GetPolygonIndexAt_IndexT_IndexT_IndexT(instance, levelIndex, polyIndex, pointIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        public Polygon3D CreatePolygon(int levelIndex, int polyIndex)
        {
            IntPtr aRetval = Djinee.IsoGeometryResult_CreatePolygon_IndexT_IndexT(instance, levelIndex, polyIndex);
            // Built with new, so each call makes a new wrapper around the returned handle; a zero
            // handle gives null.
            Polygon3D aReturn = (IntPtr.Zero != aRetval) ? new Polygon3D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public int GetNumPolylines(int levelIndex)
        {
            // Polylines use the same three-step count and index scheme as polygons, with
            // CreatePolyline as the single-object path.
            int aReturn = Djinee.IsoGeometryResult_GetNumPolylines_IndexT(instance, levelIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        public int GetNumPolylinePoints(int levelIndex, int polyIndex)
        {
            int aReturn = Djinee.IsoGeometryResult_GetNumPolylinePoints_IndexT_IndexT(instance, levelIndex, polyIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        /// <param name="pointIndex">
        /// [in]
        /// </param>
        public int GetPolylineIndexAt(int levelIndex, int polyIndex, int pointIndex)
        {
            int aReturn = Djinee.IsoGeometryResult_GetPolylineIndexAt_IndexT_IndexT_IndexT(instance, levelIndex, polyIndex, pointIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        /// <param name="polyIndex">
        /// [in]
        /// </param>
        public Polyline3D CreatePolyline(int levelIndex, int polyIndex)
        {
            IntPtr aRetval = Djinee.IsoGeometryResult_CreatePolyline_IndexT_IndexT(instance, levelIndex, polyIndex);
            // Same direct wrapping as CreatePolygon: null on a zero handle, otherwise a new
            // Polyline3D on each call.
            Polyline3D aReturn = (IntPtr.Zero != aRetval) ? new Polyline3D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        static  IsoGeometryResultFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class IsoGeometryResultFactory : DjineeFactory<IsoGeometryResult>
        {
            internal override IsoGeometryResult CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new IsoGeometryResult(native);
            }
        }

        public static IsoGeometryResultFactory Factory
        {
            get
            {
                // Unlocked read first; the write lock and a second null test run only while no
                // factory exists, so concurrent first callers share one.
                IsoGeometryResultFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new IsoGeometryResultFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// The internal constructor asserts a non-zero handle; this class's factory calls it from
        /// CreateManaged.
        /// </summary>
        internal IsoGeometryResult(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The finalizer releases the handle once and clears it, so a later run finds zero and
        /// skips the release.
        /// </summary>
        ~IsoGeometryResult()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.IsoGeometryResult_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
