/*
 * Wraps a native container of station and value pairs. Add passes a pair to native code,
 * GetNumItems reports the count and GetItemAt reads one pair back by index; each call forwards the
 * stored instance pointer to Djinee and keeps the wrapper alive until it returns. New containers
 * come from the nested factory, which maps each native pointer to a single wrapper and releases
 * the extra reference when one already exists. The finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
    public class RoadValueContainer
    {
        public RoadValueContainerType GetContainerType()
        {
            var res	= Djinee.RoadValueContainer_GetContainerType(instance);
            RoadValueContainerType result    = (RoadValueContainerType) res; 
            GC.KeepAlive(this);
            return result;
        }

        public int GetNumItems()
        {
            var res	= Djinee.RoadValueContainer_GetNumItems(instance);
            int result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public void GetItemAt(ref double aimStation, ref double aimValue, int index)
        {
            // The ref arguments are copied to locals, filled by the native call and written back.
            // The index is passed on unchecked, so it should stay below GetNumItems.
            var aimStationRef = aimStation;
            var aimValueRef = aimValue;
            Djinee.RoadValueContainer_GetItemAt_Float64_Float64_IndexT(instance, ref aimStationRef, ref aimValueRef, index);
            GC.KeepAlive(this);
            aimStation = aimStationRef;
            aimValue = aimValueRef;
        }

        public void Add(double station, double value)
        {
            Djinee.RoadValueContainer_Add_Float64_Float64(instance, station, value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Lazily created singleton; the null test repeats under the write lock so that concurrent
        /// first calls still share one factory.
        /// </summary>
        public static RoadValueContainerFactory Factory
        {
            get {
                //Fastpath
                var fi = factoryInstance;
                if (null == fi) {
                    locker.EnterWriteLock();
                    if (null == factoryInstance) {
                        factoryInstance = new RoadValueContainerFactory();
                    }
                    fi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fi;
            }
        }
        private static RoadValueContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class RoadValueContainerFactory : DjineeFactory<RoadValueContainer>
        {
            public RoadValueContainer Get(RoadValueContainerType containerType)
            {
                // Only an enum value crosses to native code, so unlike the other factories there
                // is no argument to keep alive.
                var containerType_ = (int) containerType;
                var id = Djinee.RoadValueContainer_Factory_Get_RoadValueContainerType(containerType_);
                RoadValueContainer result;
                if (IntPtr.Zero == id) {
                    result = null;
                } else {
                    // The native Get returns a counted reference. If a wrapper for this pointer
                    // already existed (found is true), that wrapper already holds a reference,
                    // so the extra one is released.
                    bool found = false; // remove duplicate and release
                    result = RoadValueContainer.Factory.Get(out found, id);
                    if (found)
                        Djinee.RoadValueContainer_Release(id);
                }
                return result;
            }



            /// <summary>
            /// Reached only from the base factory's creation path, under its write lock.
            /// </summary>
            override internal RoadValueContainer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new RoadValueContainer(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal RoadValueContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle and zeroes instance so it is released at most once.
        /// </summary>
        ~RoadValueContainer()
        {
            if (IntPtr.Zero != instance) {
                Djinee.RoadValueContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
