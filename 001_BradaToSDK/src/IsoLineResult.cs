/*
 * Wraps a native iso-line result as two flat indexed lists, polylines and polygons. Each list is
 * read through a count getter and an index getter, with no range check on the managed side. Each
 * index getter builds a new Polyline3D or Polygon3D wrapper around the returned handle, or returns
 * null for a zero handle. The result object is built from a native handle through its factory and
 * releases that handle in the finalizer.
 */
using System;

namespace BradaTo.SDK
{
    public class IsoLineResult
    {
        public int GetNumPolylines()
        {
            int aReturn = Djinee.IsoLineResult_GetNumPolylines(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="index">
        /// [in]
        /// </param>
        public Polyline3D GetPolylineAt(int index)
        {
            // There are no levels here: index alone selects the polyline, and a new wrapper is
            // made on each call.
            IntPtr aRetval = Djinee.IsoLineResult_GetPolylineAt_IndexT(instance, index);
            Polyline3D aReturn = (IntPtr.Zero != aRetval) ? new Polyline3D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        public int GetNumPolygons()
        {
            int aReturn = Djinee.IsoLineResult_GetNumPolygons(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="index">
        /// [in]
        /// </param>
        public Polygon3D GetPolygonAt(int index)
        {
            IntPtr aRetval = Djinee.IsoLineResult_GetPolygonAt_IndexT(instance, index);
            Polygon3D aReturn = (IntPtr.Zero != aRetval) ? new Polygon3D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        static  IsoLineResultFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class IsoLineResultFactory : DjineeFactory<IsoLineResult>
        {
            internal override IsoLineResult CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new IsoLineResult(native);
            }
        }

        public static IsoLineResultFactory Factory
        {
            get
            {
                // Unlocked fast path; the write lock and the second test run only until the
                // factory exists.
                IsoLineResultFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new IsoLineResultFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal IsoLineResult(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once, then zeroes it so no second release follows.
        /// </summary>
        ~IsoLineResult()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.IsoLineResult_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
