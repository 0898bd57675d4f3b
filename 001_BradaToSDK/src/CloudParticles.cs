/*
 * Wraps a native particle set. It reports how many particles the set holds and copies one
 * particle's position and color, chosen by index, into the caller's variables. It follows the
 * shared wrapper pattern: a lazily created factory singleton and a finalizer that releases the
 * handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class CloudParticles
    {
        /// <summary>
        /// The count comes straight from the engine. GetParticleDataAt does not check its index
        /// against this count on the managed side.
        /// </summary>
        public Int32 GetNumParticles()
        {
            var ret_val = Djinee.CloudParticles_GetNumParticles(instance);
            GC.KeepAlive(this);
            return ret_val;
        }

        /// <summary>
        /// The caller's six values are copied into locals, passed by reference to the engine, and
        /// copied back only after the call returns, so the caller's variables change together once
        /// the engine is done. X, Y and Z are doubles; R, G and B are bytes, so each channel lies
        /// in 0 to 255.
        /// </summary>
        public void GetParticleDataAt(ref Double aimX, ref Double aimY, ref Double aimZ, ref Byte aimR, ref Byte aimG, ref Byte aimB, Int32 index)
        {
            Double aimX_native = aimX;
            Double aimY_native = aimY;
            Double aimZ_native = aimZ;
            Byte aimR_native = aimR;
            Byte aimG_native = aimG;
            Byte aimB_native = aimB;
            Djinee.CloudParticles_GetParticleDataAt_Float64_Float64_Float64_UInt8_UInt8_UInt8_IndexT(instance, ref aimX_native, ref aimY_native, ref aimZ_native, ref aimR_native, ref aimG_native, ref aimB_native, index);
            GC.KeepAlive(this);
            aimX = aimX_native;
            aimY = aimY_native;
            aimZ = aimZ_native;
            aimR = aimR_native;
            aimG = aimG_native;
            aimB = aimB_native;
        }

        /// <summary>
        /// Double-checked lazy creation: an unlocked read is the fast path, and the null check is
        /// repeated under the write lock before a factory is created.
        /// </summary>
        public static CloudParticlesFactory Factory
        {
            get
            {
                var localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();

                    if (factoryInstance == null)
                        factoryInstance = new CloudParticlesFactory();

                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }


        private static CloudParticlesFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public class CloudParticlesFactory : DjineeFactory<CloudParticles>
        {
            internal override CloudParticles CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CloudParticles(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal CloudParticles(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle at most once from here and zeroes instance afterwards.
        /// </summary>
        ~CloudParticles()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CloudParticles_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
