/*
 * Wraps a native iso-mesh result organised by level: GetNumLevels gives the count, and each level
 * index yields a double value and a PolyMesh2D. Level indices go to native code unchecked. The
 * wrapper is built from a handle through its factory, owns that handle and releases it in the
 * finalizer.
 */
using System;

namespace BradaTo.SDK
{
    public class IsoMeshResult
    {
        public int GetNumLevels()
        {
            int aReturn = Djinee.IsoMeshResult_GetNumLevels(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public double GetLevelValue(int levelIndex)
        {
            double aReturn = Djinee.IsoMeshResult_GetLevelValue_IndexT(instance, levelIndex);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="levelIndex">
        /// [in]
        /// </param>
        public PolyMesh2D GetMeshAt(int levelIndex)
        {
            // The mesh is wrapped with new on each call, so repeated calls give distinct
            // PolyMesh2D objects; a zero handle gives null.
            IntPtr aRetval = Djinee.IsoMeshResult_GetMeshAt_IndexT(instance, levelIndex);
            PolyMesh2D aReturn = (IntPtr.Zero != aRetval) ? new PolyMesh2D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        static  IsoMeshResultFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class IsoMeshResultFactory : DjineeFactory<IsoMeshResult>
        {
            internal override IsoMeshResult CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new IsoMeshResult(native);
            }
        }

        public static IsoMeshResultFactory Factory
        {
            get
            {
                // Unlocked read first; only while the factory is still null does a caller take the
                // write lock and test again before creating it.
                IsoMeshResultFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new IsoMeshResultFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal IsoMeshResult(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Release happens only for a non-zero handle, which is cleared afterward.
        /// </summary>
        ~IsoMeshResult()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.IsoMeshResult_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
