/*
 * Wraps a native list of StationItem objects that can be counted, read by index, appended to,
 * shortened by index and remapped. Items cross the boundary as wrappers: a read turns the native
 * pointer into a StationItem through its factory, and Add sends an item's handle. Each call keeps
 * the container, and any argument object, alive until native code returns, because the finalizers
 * release the native handles. Containers come from the nested factory behind the lazily built
 * Factory property.
 */
using System;

namespace BradaTo.SDK
{
    public class StationContainer
    {
        public int GetNumStations()
        {
            int ret = Djinee.StationContainer_GetNumStations(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        public StationItem GetStationAt(int index)
        {
            // A zero pointer gives null. Release is called only when an existing wrapper was reused for
            // this pointer.
            var ptr = Djinee.StationContainer_GetStationAt_IndexT(this.instance, index);
            StationItem StationItemRet = null;
            if (IntPtr.Zero != ptr)
            {
                StationItemRet = StationItem.Factory.Get(out var found, ptr);
                if (found)
                    Djinee.StationItem_Release(ptr);
            }

            GC.KeepAlive(this);

            return StationItemRet;
        }


        public void Add(StationItem newStation)
        {
            // A null item is sent as a zero pointer rather than rejected here. A non-null item is
            // kept alive until the native call returns.
            var pNewStation = newStation != null ? newStation.instance : IntPtr.Zero;

            Djinee.StationContainer_Add_StationItem(this.instance, pNewStation);
            GC.KeepAlive(this);
            if (newStation != null)
            {
                GC.KeepAlive(newStation);
            }
        }


        public void RemoveAt(int index)
        {
            Djinee.StationContainer_RemoveAt_IndexT(this.instance, index);

            GC.KeepAlive(this);
        }


        public void Transform(RouteElement2D oldAchse, RouteElement2D newAchse, Transformer optTransformer)
        {
            // Both Transform overloads map null arguments to zero pointers and keep every non-null
            // argument alive past the native call.
            var pOldAchse = oldAchse != null ? oldAchse.instance : IntPtr.Zero;
            var pNewAchse = newAchse != null ? newAchse.instance : IntPtr.Zero;
            var pOptTransformer = optTransformer != null ? optTransformer.instance : IntPtr.Zero;

            Djinee.StationContainer_Transform_RouteElement2D_RouteElement2D_Transformer(this.instance, pOldAchse, pNewAchse,
                    pOptTransformer);
            GC.KeepAlive(this);
            if (oldAchse != null)
            {
                GC.KeepAlive(oldAchse);
            }


            if (newAchse != null)
            {
                GC.KeepAlive(newAchse);
            }


            if (optTransformer != null)
            {
                GC.KeepAlive(optTransformer);
            }
        }


        public void Transform(StationConverter converter)
        {
            // Converter-based overload. A null converter is passed as a zero pointer.
            var pConverter = converter != null ? converter.instance : IntPtr.Zero;

            Djinee.StationContainer_Transform_StationConverter(this.instance, pConverter);
            GC.KeepAlive(this);
            if (converter != null)
            {
                GC.KeepAlive(converter);
            }
        }


        internal StationContainer(IntPtr native)
        {
            // Takes over one non-zero native reference, which the finalizer releases.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~StationContainer()
        {
            if (IntPtr.Zero != instance)
            {
                // The field is zeroed after release, so the handle is not released twice.
                Djinee.StationContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static StationContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static StationContainerFactory Factory
        {
            get
            {
                var r = factoryInstance;
                if (r == null)
                {
                    // Double-checked creation under the write lock ensures that only one shared
                    // factory is ever stored.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new StationContainerFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class StationContainerFactory : DjineeFactory<StationContainer>
        {
            public StationContainer Get()
            {
                var native = Djinee.StationContainer_Factory_Get();
                if (IntPtr.Zero == native)
                    return null;

                // found means an existing wrapper was returned for this pointer. That wrapper owns
                // its own reference, so the one returned by this call is released.
                var managed = StationContainer.Factory.Get(out var found, native);
                if (found)
                    Djinee.StationContainer_Release(native);

                return managed;
            }


            internal override StationContainer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new StationContainer(native);
            }
        }
    }
}
