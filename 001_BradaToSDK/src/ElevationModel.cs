/*
 * Wraps a native elevation model and passes each call to a matching Djinee entry point: bounding
 * box and height range, section list management, section lookup by point, restricted mesh
 * extraction and intersection polylines. Native objects come back as handles. A BBox2D is wrapped
 * directly with its constructor, while ElevationSection and Mesh handles go through their type's
 * factory and are released at once when that factory marks them as manually managed. A zero handle
 * returned as a method result always becomes null. ElevationModelFactory.Get creates a model
 * without arguments, and the finalizer releases the handle the wrapper owns.
 */
using System;

namespace BradaTo.SDK
{
    public class ElevationModel
    {
        public BBox2D CreateBBox2D()
        {
            IntPtr aRetval = Djinee.ElevationModel_CreateBBox2D(instance);
            // Unlike the section and mesh results below, the box is built with new rather than
            // through a factory, so no release step follows.
            BBox2D aReturn = (IntPtr.Zero != aRetval) ? new BBox2D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="aimMinHeight">
        /// [in][out]
        /// </param>
        /// <param name="aimMaxHeight">
        /// [in][out]
        /// </param>
        public void GetHeightRange(ref double aimMinHeight, ref double aimMaxHeight)
        {
            // The caller's values are copied in and passed by reference, so native code receives
            // them as starting values; whatever it writes is copied back out after the call.
            double aInternalImplMinHeight = aimMinHeight;
            double aInternalImplMaxHeight = aimMaxHeight;
            Djinee.ElevationModel_GetHeightRange_Float64_Float64(instance, ref aInternalImplMinHeight, ref aInternalImplMaxHeight);
            GC.KeepAlive(this);
            aimMinHeight = aInternalImplMinHeight;
            aimMaxHeight = aInternalImplMaxHeight;
        }

        public void Reset()
        {
            Djinee.ElevationModel_Reset(instance);
            GC.KeepAlive(this);
        }

        public int GetNumSections()
        {
            int aReturn = Djinee.ElevationModel_GetNumSections(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="index">
        /// [in]
        /// </param>
        public ElevationSection GetSectionAt(int index)
        {
            // index is passed through without a range check against GetNumSections; a zero handle
            // yields null.
            IntPtr aRetval = Djinee.ElevationModel_GetSectionAt_IndexT(instance, index);
            ElevationSection aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // When Factory.Get sets __manuallyManaged, aRetval is released right after
                // wrapping, through ElevationSection_Release.
                aReturn = ElevationSection.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.ElevationSection_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="section">
        /// [in]
        /// </param>
        public void AddSection(ElevationSection section)
        {
            // A null section is not rejected but sent as IntPtr.Zero, and KeepAlive is then
            // skipped for it.
            IntPtr aInternalImplSection = (null != section) ? section.instance : IntPtr.Zero;
            Djinee.ElevationModel_AddSection_ElevationSection(instance, aInternalImplSection);
            GC.KeepAlive(this);
            if (null != section) GC.KeepAlive(section);
        }

        /// <param name="position">
        /// [in]
        /// </param>
        public ElevationSection TryGetSection(PointD2 position)
        {
            // position has no null test, so a null argument throws NullReferenceException before
            // the lookup; a zero result handle returns null.
            IntPtr aInternalImplPosition = position.instance;
            IntPtr aRetval = Djinee.ElevationModel_TryGetSection_PointD2(instance, aInternalImplPosition);
            ElevationSection aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                aReturn = ElevationSection.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.ElevationSection_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(position);
            return aReturn;
        }

        /// <param name="polygons">
        /// [in]
        /// </param>
        /// <param name="meshOp">
        /// [in]
        /// </param>
        /// <param name="heightOp">
        /// [in]
        /// </param>
        public Mesh TryGetRestrictedMesh(Array_Polygon3D polygons, MeshOperation meshOp, HeightFrom heightOp)
        {
            // Both enums are cast to int for the native call, so their numeric values are what
            // native code sees; polygons is dereferenced without a null test.
            IntPtr aInternalImplPolygons = polygons.instance;
            int aInternalImplMeshOp = (int)meshOp;
            int aInternalImplHeightOp = (int)heightOp;
            IntPtr aRetval = Djinee.ElevationModel_TryGetRestrictedMesh_Array_Polygon3D_MeshOperation_HeightFrom(instance, aInternalImplPolygons, aInternalImplMeshOp, aInternalImplHeightOp);
            Mesh aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // Mesh results follow the same wrap-then-maybe-release path as sections, using
                // Mesh_Release in the manually managed case.
                aReturn = Mesh.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.Mesh_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(polygons);
            return aReturn;
        }

        /// <param name="polyMesh">
        /// [in]
        /// </param>
        /// <param name="meshOp">
        /// [in]
        /// </param>
        public Mesh TryGetRestrictedMesh(PolyMesh2D polyMesh, MeshOperation meshOp)
        {
            // This overload takes a PolyMesh2D and has no HeightFrom option; otherwise it follows
            // the same path as the polygon overload.
            IntPtr aInternalImplPolyMesh = polyMesh.instance;
            int aInternalImplMeshOp = (int)meshOp;
            IntPtr aRetval = Djinee.ElevationModel_TryGetRestrictedMesh_PolyMesh2D_MeshOperation(instance, aInternalImplPolyMesh, aInternalImplMeshOp);
            Mesh aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                aReturn = Mesh.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.Mesh_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(polyMesh);
            return aReturn;
        }

        /// <param name="aimPolyline">
        /// [in][out]
        /// </param>
        /// <param name="start">
        /// [in]
        /// </param>
        /// <param name="end">
        /// [in]
        /// </param>
        public bool TryCreateIntersectionPolyline(out Polyline3D aimPolyline, PointD2 start, PointD2 end)
        {
            // Create initial proxy for aimPolyline.
            aimPolyline = Polyline3D.Factory.Get();
            // The out parameter is assigned before the native call, so it holds a proxy even when
            // false is returned; the proxy's handle goes to native code by reference.
            IntPtr aInternalImplAimPolyline = aimPolyline.instance;
            IntPtr aInternalImplStart = start.instance;
            IntPtr aInternalImplEnd = end.instance;
            bool aReturn = Djinee.ElevationModel_TryCreateIntersectionPolyline_Polyline3D_PointD2_PointD2(instance, ref aInternalImplAimPolyline, aInternalImplStart, aInternalImplEnd);
            GC.KeepAlive(this);
            // KeepAlive covers the out proxy and both endpoint wrappers as well as this model,
            // since the handles of all of them were passed in.
            GC.KeepAlive(aimPolyline);
            GC.KeepAlive(start);
            GC.KeepAlive(end);
            return aReturn;
        }

        /// <param name="aimPolyline">
        /// [in][out]
        /// </param>
        /// <param name="intervals">
        /// [in]
        /// </param>
        public bool TryCreateIntersectionPolyline(out Polyline3D aimPolyline, Polyline2D intervals)
        {
            // Create initial proxy for aimPolyline.
            aimPolyline = Polyline3D.Factory.Get();
            IntPtr aInternalImplAimPolyline = aimPolyline.instance;
            // intervals is dereferenced without a null test; otherwise this overload matches the
            // start/end overload.
            IntPtr aInternalImplIntervals = intervals.instance;
            bool aReturn = Djinee.ElevationModel_TryCreateIntersectionPolyline_Polyline3D_Polyline2D(instance, ref aInternalImplAimPolyline, aInternalImplIntervals);
            GC.KeepAlive(this);
            GC.KeepAlive(aimPolyline);
            GC.KeepAlive(intervals);
            return aReturn;
        }

        static  ElevationModelFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class ElevationModelFactory : DjineeFactory<ElevationModel>
        {

            public ElevationModel Get()
            {
                // The parameterless native factory returns a model handle; zero becomes null, and
                // a manually managed result is released right after wrapping.
                IntPtr aRetval = Djinee.ElevationModel_Factory_Get();
                ElevationModel aReturn;
                if (IntPtr.Zero == aRetval)
                {
                    aReturn = null;
                }
                else
                {
                    bool __manuallyManaged = false;
                    aReturn = ElevationModel.Factory.Get(out __manuallyManaged, aRetval);
                    if (__manuallyManaged)
                    {
                        Djinee.ElevationModel_Release(aRetval);
                    }
                }
                return aReturn;
            }

            internal override ElevationModel CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ElevationModel(native);
            }
        }

        public static ElevationModelFactory Factory
        {
            get
            {
                // Lazy creation as in the other wrappers: an unlocked read, then the write lock
                // and a second null test only while no factory exists yet.
                ElevationModelFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ElevationModelFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal ElevationModel(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Release runs only while instance is non-zero, and zeroing it afterward prevents a second
        /// release from this object.
        /// </summary>
        ~ElevationModel()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ElevationModel_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
