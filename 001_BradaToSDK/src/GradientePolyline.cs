/*
 * Wraps a native polyline of station and height vertices. For each vertex it offers validity
 * checks, tangential lengths, Halbmesser values and parabola distances, and it also returns its
 * curve and settings objects. Every instance method sends the wrapper's native handle to a
 * matching Djinee call and then keeps the wrapper alive, so its finalizer cannot release the
 * handle during that call. Objects returned from native code go through the target type's factory,
 * and a reused wrapper causes the duplicate native reference to be released. New polylines come
 * from the nested factory: empty, copied, or built from another polyline and three station values.
 */
using System;

namespace BradaTo.SDK
{
    public class GradientePolyline
    {
        public Curve1D GetCurve()
        {
            // A zero pointer means no curve, and the method returns null. Release is called only
            // when the factory reports a reused existing wrapper. When a new wrapper is created
            // for this pointer, it is not called.
            var ptr = Djinee.GradientePolyline_GetCurve(this.instance);
            Curve1D Curve1DRet = null;
            if (IntPtr.Zero != ptr)
            {
                Curve1DRet = Curve1D.Factory.Get(out var found, ptr);
                if (found)
                    Djinee.Curve1D_Release(ptr);
            }

            GC.KeepAlive(this);

            return Curve1DRet;
        }


        public GradienteSettings GetSettings()
        {
            // Same null and release rule as GetCurve: zero gives null, and Release runs only when
            // an existing wrapper was reused.
            var ptr = Djinee.GradientePolyline_GetSettings(this.instance);
            GradienteSettings GradienteSettingsRet = null;
            if (IntPtr.Zero != ptr)
            {
                GradienteSettingsRet = GradienteSettings.Factory.Get(out var found, ptr);
                if (found)
                    Djinee.GradienteSettings_Release(ptr);
            }

            GC.KeepAlive(this);

            return GradienteSettingsRet;
        }


        /// <summary>
        /// Five validity flags come back through ref. Each is copied to a local, filled by native
        /// code for vertexIndex, and copied back regardless of its earlier value.
        /// </summary>
        public void IsVertexValid(ref bool aimLeftSideValid, ref bool aimRightSideValid, ref bool aimValidElement,
                ref bool aimValidTangentAngle, ref bool aimValidHalbmesser, int vertexIndex)
        {
            bool aim0 = aimLeftSideValid;
            bool aim1 = aimRightSideValid;
            bool aim2 = aimValidElement;
            bool aim3 = aimValidTangentAngle;
            bool aim4 = aimValidHalbmesser;

            Djinee.GradientePolyline_IsVertexValid_bool_bool_bool_bool_bool_IndexT(this.instance, ref aim0, ref aim1, ref aim2, ref aim3, ref aim4, vertexIndex);
            GC.KeepAlive(this);

            aimLeftSideValid = aim0;
            aimRightSideValid = aim1;
            aimValidElement = aim2;
            aimValidTangentAngle = aim3;
            aimValidHalbmesser = aim4;
        }


        public int GetNumVertices()
        {
            int ret = Djinee.GradientePolyline_GetNumVertices(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// The start and end stations are written back to the caller even when native code returns
        /// false, so check the result before using them.
        /// </summary>
        public bool TryGetStationDomain(ref double aimStartStation, ref double aimEndStation)
        {
            double aim0 = aimStartStation;
            double aim1 = aimEndStation;

            bool ret = Djinee.GradientePolyline_TryGetStationDomain_Float64_Float64(this.instance, ref aim0, ref aim1);
            GC.KeepAlive(this);

            aimStartStation = aim0;
            aimEndStation = aim1;

            return ret;
        }


        /// <summary>
        /// The two ints receive the native start and end vertex indices for the given station span.
        /// They are copied back regardless of the returned flag.
        /// </summary>
        public bool TryGetVertexRangeForStationRange(ref int aimStartIndex, ref int aimEndIndex, double startStation,
                double endStation)
        {
            int aim0 = aimStartIndex;
            int aim1 = aimEndIndex;

            bool ret = Djinee.GradientePolyline_TryGetVertexRangeForStationRange_IndexT_IndexT_Float64_Float64(this.instance,
                    ref aim0, ref aim1, startStation, endStation);
            GC.KeepAlive(this);

            aimStartIndex = aim0;
            aimEndIndex = aim1;

            return ret;
        }


        /// <summary>
        /// Gets a PointD2 through its factory before the call and passes its handle to native code,
        /// which fills it for vertexIndex. The point is kept alive with the polyline until the call
        /// returns, so its handle stays valid.
        /// </summary>
        public void GetVertexPositionAt(out PointD2 aimStationAndHeight, int vertexIndex)
        {
            aimStationAndHeight = PointD2.Factory.Get();
            IntPtr aim0 = aimStationAndHeight.instance;

            Djinee.GradientePolyline_GetVertexPositionAt_PointD2_IndexT(this.instance, ref aim0, vertexIndex);
            GC.KeepAlive(this);
            GC.KeepAlive(aimStationAndHeight);
        }


        public double GetOrientedHalbmesser(int vertexIndex)
        {
            double ret = Djinee.GradientePolyline_GetOrientedHalbmesser_IndexT(this.instance, vertexIndex);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// Null arguments become zero pointers. Each non-null argument is kept alive after the
        /// call, so its finalizer cannot free a handle the native call is still using.
        /// </summary>
        public void Transform(RouteElement2D oldAchse, RouteElement2D newAchse, Transformer optTransformer)
        {
            var pOldAchse = oldAchse != null ? oldAchse.instance : IntPtr.Zero;
            var pNewAchse = newAchse != null ? newAchse.instance : IntPtr.Zero;
            var pOptTransformer = optTransformer != null ? optTransformer.instance : IntPtr.Zero;

            Djinee.GradientePolyline_Transform_RouteElement2D_RouteElement2D_Transformer(this.instance, pOldAchse, pNewAchse,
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


        /// <summary>
        /// Overload taking one route element and a GradienteTransformer. It uses the same
        /// zero-pointer and keep-alive handling as the three-argument form.
        /// </summary>
        public void Transform(RouteElement2D achse, GradienteTransformer transformer)
        {
            var pAchse = achse != null ? achse.instance : IntPtr.Zero;
            var pTransformer = transformer != null ? transformer.instance : IntPtr.Zero;

            Djinee.GradientePolyline_Transform_RouteElement2D_GradienteTransformer(this.instance, pAchse, pTransformer);
            GC.KeepAlive(this);
            if (achse != null)
            {
                GC.KeepAlive(achse);
            }


            if (transformer != null)
            {
                GC.KeepAlive(transformer);
            }
        }


        public double GetTangentialLength(int vertexIndex)
        {
            double ret = Djinee.GradientePolyline_GetTangentialLength_IndexT(this.instance, vertexIndex);

            GC.KeepAlive(this);

            return ret;
        }


        public void SetTangentialLength(int vertexIndex, double newLength)
        {
            Djinee.GradientePolyline_SetTangentialLength_IndexT_Float64(this.instance, vertexIndex, newLength);

            GC.KeepAlive(this);
        }


        public double GetVertexToParabelDistance(int vertexIndex)
        {
            double ret = Djinee.GradientePolyline_GetVertexToParabelDistance_IndexT(this.instance, vertexIndex);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// The returned int comes from native code for the added vertex, and the wrapper does not
        /// interpret it.
        /// </summary>
        public int AddVertex(double station, double height)
        {
            int ret = Djinee.GradientePolyline_AddVertex_Float64_Float64(this.instance, station, height);
            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// aimHalbmesser is overwritten from native code whether or not the returned flag is true.
        /// </summary>
        public bool TryGetHalbmesser(ref double aimHalbmesser, double station)
        {
            double aim0 = aimHalbmesser;

            bool ret = Djinee.GradientePolyline_TryGetHalbmesser_Float64_Float64(this.instance, ref aim0, station);
            GC.KeepAlive(this);

            aimHalbmesser = aim0;

            return ret;
        }


        /// <summary>
        /// Takes over one native reference, which must be non-zero. The finalizer later releases
        /// it.
        /// </summary>
        internal GradientePolyline(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~GradientePolyline()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GradientePolyline_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static GradientePolylineFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static GradientePolylineFactory Factory
        {
            get
            {
                // Double-checked lazy creation: only the first thread to find the field null under
                // the write lock builds the shared factory.
                var r = factoryInstance;
                if (r == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new GradientePolylineFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class GradientePolylineFactory : DjineeFactory<GradientePolyline>
        {
            public GradientePolyline CreateNew()
            {
                var native = Djinee.GradientePolyline_Factory_CreateNew();
                if (IntPtr.Zero == native)
                    return null;

                // If the shared factory already had a wrapper for this pointer, found is set and
                // the duplicate reference from CreateNew is released.
                var managed = GradientePolyline.Factory.Get(out var found, native);
                if (found)
                    Djinee.GradientePolyline_Release(native);

                return managed;
            }


            public GradientePolyline CreateNewRestricted(GradientePolyline other, double startStation, double endStation,
                    double newStartStation)
            {
                // other may be null and is then sent as a zero pointer. A zero native result makes
                // the method return null, and otherwise other is kept alive until the wrapper
                // lookup is done.
                var pOther = other != null ? other.instance : IntPtr.Zero;

                var native = Djinee.GradientePolyline_Factory_CreateNewRestricted_GradientePolyline_Float64_Float64_Float64(pOther,
                        startStation, endStation, newStartStation);
                if (IntPtr.Zero == native)
                    return null;

                var managed = GradientePolyline.Factory.Get(out var found, native);
                if (found)
                    Djinee.GradientePolyline_Release(native);
                if (other != null)
                {
                    GC.KeepAlive(other);
                }
                return managed;
            }


            public GradientePolyline Copy(GradientePolyline other)
            {
                // Copy uses the same null handling: a null source becomes a zero pointer, and a
                // zero native result gives null.
                var pOther = other != null ? other.instance : IntPtr.Zero;

                var native = Djinee.GradientePolyline_Factory_Copy_GradientePolyline(pOther);
                if (IntPtr.Zero == native)
                    return null;

                var managed = GradientePolyline.Factory.Get(out var found, native);
                if (found)
                    Djinee.GradientePolyline_Release(native);
                if (other != null)
                {
                    GC.KeepAlive(other);
                }
                return managed;
            }


            internal override GradientePolyline CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new GradientePolyline(native);
            }
        }
    }
}
