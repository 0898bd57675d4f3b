/*
 * Wraps a native cross-slope list of station and slope pairs in a managed object that owns one
 * native handle. Each call passes that handle to Djinee and then calls GC.KeepAlive, so the
 * finalizer cannot release the handle while the native call is still running. The finalizer
 * releases the handle once. Instances come only from the nested factory, which is reached through
 * the lazily created shared Factory property.
 */
using System;

namespace BradaTo.SDK
{
    public class CrossSlopeContainer
    {
        public void Add(double station, double slope)
        {
            Djinee.CrossSlopeContainer_Add_Float64_Float64(this.instance, station, slope);

            GC.KeepAlive(this);
        }


        public int GetNumItems()
        {
            int ret = Djinee.CrossSlopeContainer_GetNumItems(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        public void GetItemAt(ref double aimStation, ref double aimSlope, int index)
        {
            // Both ref values are copied into locals, passed to native code by ref, and copied
            // back, so the caller's variables end up with whatever the native side wrote for that
            // index.
            double aim0 = aimStation;
            double aim1 = aimSlope;

            Djinee.CrossSlopeContainer_GetItemAt_Float64_Float64_IndexT(this.instance, ref aim0, ref aim1, index);

            GC.KeepAlive(this);

            aimStation = aim0;
            aimSlope = aim1;
        }


        internal CrossSlopeContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~CrossSlopeContainer()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CrossSlopeContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static CrossSlopeContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static CrossSlopeContainerFactory Factory
        {
            get
            {
                var r = factoryInstance;
                if (r == null)
                {
                    // Double-checked creation: the unlocked read is the fast path, and the second
                    // null test under the write lock stops two threads from each building and
                    // storing a factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new CrossSlopeContainerFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class CrossSlopeContainerFactory : DjineeFactory<CrossSlopeContainer>
        {
            public CrossSlopeContainer Get()
            {
                var native = Djinee.CrossSlopeContainer_Factory_Get();
                if (IntPtr.Zero == native)
                    return null;

                var managed = CrossSlopeContainer.Factory.Get(out var found, native);
                // When the shared factory reports found, a wrapper for this native object already
                // exists and holds its own reference, so the reference returned by this call is
                // released.
                if (found)
                    Djinee.CrossSlopeContainer_Release(native);

                return managed;
            }


            internal override CrossSlopeContainer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CrossSlopeContainer(native);
            }
        }
    }
}
