/*
 * Wraps a native list of entries. Each entry holds a station, a left and a right elevation, and a
 * SuperElevationType, and the class offers lookups, edits, interpolation at a station and merging
 * of another container. Enum values cross the boundary as ints and are cast back on return. Each
 * instance call sends the native handle to Djinee and keeps the container and any non-null
 * argument object alive until the call returns, because finalizers release those handles.
 * GetRegular is static and needs no container. Containers come from the nested factory: empty,
 * built from a Curve2D and a velocity, or loaded from a Location.
 */
using System;

namespace BradaTo.SDK
{
    public class SuperElevationContainer
    {
        public int GetNumItems()
        {
            int ret = Djinee.SuperElevationContainer_GetNumItems(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        public SuperElevationType GetDataAt(ref double aimStation, ref double aimElevationLeft, ref double aimElevationRight,
                int index)
        {
            // The three ref doubles are copied to locals, filled by native code for index, and
            // written back. The returned int is cast to SuperElevationType without a range check,
            // so a number that matches no named value still yields an enum value.
            double aim0 = aimStation;
            double aim1 = aimElevationLeft;
            double aim2 = aimElevationRight;

            var enumcppval = Djinee.SuperElevationContainer_GetDataAt_Float64_Float64_Float64_IndexT(this.instance, ref aim0, ref aim1,
                    ref aim2, index);
            var enumretval = (SuperElevationType)enumcppval;

            GC.KeepAlive(this);

            aimStation = aim0;
            aimElevationLeft = aim1;
            aimElevationRight = aim2;

            return enumretval;
        }


        public int SetDataAt(int index, double station, double elevationLeft, double elevationRight,
                SuperElevationType type)
        {
            // The enum is sent as its int value, so managed and native code must use the same
            // numbering.
            var enumcppval2 = (int)type;

            int ret = Djinee.SuperElevationContainer_SetDataAt_IndexT_Float64_Float64_Float64_SuperElevationType(this.instance,
                    index, station, elevationLeft, elevationRight, enumcppval2);

            GC.KeepAlive(this);

            return ret;
        }


        public void Clear()
        {
            Djinee.SuperElevationContainer_Clear(this.instance);

            GC.KeepAlive(this);
        }


        public int Add(double station, double elevationLeft, double elevationRight, SuperElevationType type)
        {
            var enumcppval = (int)type;

            int ret = Djinee.SuperElevationContainer_Add_Float64_Float64_Float64_SuperElevationType(this.instance, station,
                    elevationLeft, elevationRight, enumcppval);

            GC.KeepAlive(this);

            return ret;
        }


        public void RemoveAt(int index)
        {
            Djinee.SuperElevationContainer_RemoveAt_IndexT(this.instance, index);

            GC.KeepAlive(this);
        }


        public void GetElevation(ref double aimElevationLeft, ref double aimElevationRight, double station)
        {
            // Writes the left and right elevation at station into the ref arguments. Their
            // incoming values are passed to native code first.
            double aim0 = aimElevationLeft;
            double aim1 = aimElevationRight;

            Djinee.SuperElevationContainer_GetElevation_Float64_Float64_Float64(this.instance, ref aim0, ref aim1, station);

            GC.KeepAlive(this);

            aimElevationLeft = aim0;
            aimElevationRight = aim1;
        }


        public void CleanupByInterpolation()
        {
            Djinee.SuperElevationContainer_CleanupByInterpolation(this.instance);

            GC.KeepAlive(this);
        }


        public double GetCompensating(double velocity, double curvature)
        {
            double ret = Djinee.SuperElevationContainer_GetCompensating_Float64_Float64(this.instance, velocity, curvature);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// Static, with no container handle involved, so no KeepAlive is needed.
        /// </summary>
        public static double GetRegular(double velocity, double curvature)
        {
            double ret = Djinee.SuperElevationContainer_GetRegular_Float64_Float64(velocity, curvature);

            return ret;
        }


        public bool TryExportCRD(Location loc)
        {
            // loc is dereferenced without a null check, so a null Location throws before native
            // code runs. The returned flag comes straight from native code.
            var pLoc = loc.instance;

            bool ret = Djinee.SuperElevationContainer_TryExportCRD_Location(this.instance, pLoc);

            GC.KeepAlive(this);
            GC.KeepAlive(loc);

            return ret;
        }


        public void Transform(RouteElement2D oldAchse, RouteElement2D newAchse, Transformer optTransformer)
        {
            // Null arguments become zero pointers, and every non-null argument is kept alive until
            // the native call returns.
            var pOldAchse = oldAchse != null ? oldAchse.instance : IntPtr.Zero;
            var pNewAchse = newAchse != null ? newAchse.instance : IntPtr.Zero;
            var pOptTransformer = optTransformer != null ? optTransformer.instance : IntPtr.Zero;

            Djinee.SuperElevationContainer_Transform_RouteElement2D_RouteElement2D_Transformer(this.instance, pOldAchse, pNewAchse,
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


        public void TransformStations(StationConverter converter)
        {
            var pConverter = converter != null ? converter.instance : IntPtr.Zero;

            Djinee.SuperElevationContainer_TransformStations_StationConverter(this.instance, pConverter);
            GC.KeepAlive(this);
            if (converter != null)
            {
                GC.KeepAlive(converter);
            }
        }


        public void Add(SuperElevationContainer other)
        {
            // Passes other's handle to native code together with this container's handle. A null
            // other becomes a zero pointer, and both wrappers are kept alive through the call.
            var pOther = other != null ? other.instance : IntPtr.Zero;

            Djinee.SuperElevationContainer_Add_SuperElevationContainer(this.instance, pOther);
            GC.KeepAlive(this);
            if (other != null)
            {
                GC.KeepAlive(other);
            }
        }


        internal SuperElevationContainer(IntPtr native)
        {
            // Takes over one non-zero native reference, which the finalizer releases.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~SuperElevationContainer()
        {
            if (IntPtr.Zero != instance)
            {
                // The field is zeroed after release, so the handle cannot be released twice.
                Djinee.SuperElevationContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static SuperElevationContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static SuperElevationContainerFactory Factory
        {
            get
            {
                var r = factoryInstance;
                if (r == null)
                {
                    // Double-checked lazy creation: the second null test under the write lock
                    // ensures that only one factory is stored.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new SuperElevationContainerFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class SuperElevationContainerFactory : DjineeFactory<SuperElevationContainer>
        {
            public SuperElevationContainer Get()
            {
                var native = Djinee.SuperElevationContainer_Factory_Get();
                if (IntPtr.Zero == native)
                    return null;

                // found means the shared factory returned a wrapper it already had, so the
                // duplicate native reference from this call is released.
                var managed = SuperElevationContainer.Factory.Get(out var found, native);
                if (found)
                    Djinee.SuperElevationContainer_Release(native);

                return managed;
            }


            public SuperElevationContainer GetStandard(Curve2D achse, double velocity)
            {
                // A null axis is sent as a zero pointer. A zero native result gives null, and
                // otherwise the axis is kept alive until the wrapper lookup is done.
                var pAchse = achse != null ? achse.instance : IntPtr.Zero;

                var native = Djinee.SuperElevationContainer_Factory_GetStandard_Curve2D_Float64(pAchse, velocity);
                if (IntPtr.Zero == native)
                    return null;

                var managed = SuperElevationContainer.Factory.Get(out var found, native);
                if (found)
                    Djinee.SuperElevationContainer_Release(native);
                if (achse != null)
                {
                    GC.KeepAlive(achse);
                }
                return managed;
            }


            public SuperElevationContainer TryLoadCRD(Location loc)
            {
                // loc must not be null, because its handle is read directly. A zero native result
                // makes the method return null.
                var pLoc = loc.instance;

                var native = Djinee.SuperElevationContainer_Factory_TryLoadCRD_Location(pLoc);
                if (IntPtr.Zero == native)
                    return null;

                var managed = SuperElevationContainer.Factory.Get(out var found, native);
                if (found)
                    Djinee.SuperElevationContainer_Release(native);
                GC.KeepAlive(loc);

                return managed;
            }


            internal override SuperElevationContainer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SuperElevationContainer(native);
            }
        }
    }
}
