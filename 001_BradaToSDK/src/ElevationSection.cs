/*
 * Wraps a native section handle that offers a resource ID, a 2D bounding box, load state calls,
 * point height queries, a height range, meshes, and run-time type tests with casts to the grid and
 * mesh section types. Load requests are exposed as a .NET event whose add and remove accessors
 * register native handlers through ElevationSection_LoadRequestedMap. Instances are built only
 * from native handles, through ElevationSectionFactory, which has no public creation method of its
 * own. Handle results go through the factory of their type, or are wrapped with new for UString
 * and BBox2D, and a zero handle becomes null.
 */
using System;

namespace BradaTo.SDK
{
    public class ElevationSection
    {

        public event ElevationSection_LoadRequestedCallback OnLoadRequested
        {
            add
            {
                // Create turns the delegate into a native handler handle. The local handle is
                // released right after it is appended, and nothing is kept here to undo the
                // append; removal relies on the map lookup below.
                IntPtr aHandler = ElevationSection_LoadRequestedMap.Create(value);
                Djinee.ElevationSection_OnLoadRequested_Append_DjineeElevationSection_LoadRequestedHandler(instance, aHandler);
                Djinee.ElevationSection_LoadRequestedHandler_Release(aHandler);
            }
            remove
            {
                // When TryGetHandler returns zero, removal is skipped without error; unlike add,
                // no handler release follows.
                IntPtr aHandler = ElevationSection_LoadRequestedMap.TryGetHandler(value);
                if (IntPtr.Zero != aHandler)
                {
                    Djinee.ElevationSection_OnLoadRequested_Remove_DjineeElevationSection_LoadRequestedHandler(instance, aHandler);
                }
            }
        }

        public UString GetResourceID()
        {
            IntPtr aRetval = Djinee.ElevationSection_GetResourceID(instance);
            // The ID and the bounding box are wrapped directly with new, so a zero handle gives
            // null and no factory or release step applies.
            UString aReturn = (IntPtr.Zero != aRetval) ? new UString(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        public BBox2D GetBBox2D()
        {
            IntPtr aRetval = Djinee.ElevationSection_GetBBox2D(instance);
            BBox2D aReturn = (IntPtr.Zero != aRetval) ? new BBox2D(aRetval) : null;
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool TrySetToLoaded()
        {
            // TrySetToLoaded, IsLoaded, LoadFailed and TryLoad each pass the native bool straight
            // through; no load state is held on the managed side and no call order is enforced
            // here.
            bool aReturn = Djinee.ElevationSection_TrySetToLoaded(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool IsLoaded()
        {
            bool aReturn = Djinee.ElevationSection_IsLoaded(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool LoadFailed()
        {
            bool aReturn = Djinee.ElevationSection_LoadFailed(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool TryLoad()
        {
            bool aReturn = Djinee.ElevationSection_TryLoad(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="x">
        /// [in]
        /// </param>
        /// <param name="y">
        /// [in]
        /// </param>
        public bool IsDefined(double x, double y)
        {
            // IsDefined and GetHeight take raw coordinates without checks, and this wrapper does
            // not tie GetHeight to an earlier IsDefined call.
            bool aReturn = Djinee.ElevationSection_IsDefined_Float64_Float64(instance, x, y);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="x">
        /// [in]
        /// </param>
        /// <param name="y">
        /// [in]
        /// </param>
        public double GetHeight(double x, double y)
        {
            double aReturn = Djinee.ElevationSection_GetHeight_Float64_Float64(instance, x, y);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="aimMinHeight">
        /// [in][out]
        /// </param>
        /// <param name="aimMaxHeight">
        /// [in][out]
        /// </param>
        public bool TryGetHeightRange(ref double aimMinHeight, ref double aimMaxHeight)
        {
            // Both bounds are sent as starting values and copied back after the call even when it
            // returns false, so on failure the caller sees whatever native code left in them.
            double aInternalImplMinHeight = aimMinHeight;
            double aInternalImplMaxHeight = aimMaxHeight;
            bool aReturn = Djinee.ElevationSection_TryGetHeightRange_Float64_Float64(instance, ref aInternalImplMinHeight, ref aInternalImplMaxHeight);
            GC.KeepAlive(this);
            aimMinHeight = aInternalImplMinHeight;
            aimMaxHeight = aInternalImplMaxHeight;
            return aReturn;
        }

        public Mesh TryGetMesh()
        {
            IntPtr aRetval = Djinee.ElevationSection_TryGetMesh(instance);
            Mesh aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // The mesh is wrapped through Mesh.Factory, and aRetval is released at once when
                // __manuallyManaged is set; a zero handle gives null.
                aReturn = Mesh.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.Mesh_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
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
            // Enums are cast to int for the native call; polygons has no null test, so null throws
            // NullReferenceException here.
            IntPtr aInternalImplPolygons = polygons.instance;
            int aInternalImplMeshOp = (int)meshOp;
            int aInternalImplHeightOp = (int)heightOp;
            IntPtr aRetval = Djinee.ElevationSection_TryGetRestrictedMesh_Array_Polygon3D_MeshOperation_HeightFrom(instance, aInternalImplPolygons, aInternalImplMeshOp, aInternalImplHeightOp);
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
            GC.KeepAlive(polygons);
            return aReturn;
        }

        public bool IsType_ElevationSection()
        {
            // Each IsType_ query returns the native answer as is, and each AsType_ method returns
            // null whenever the native cast yields a zero handle.
            bool aReturn = Djinee.ElevationSection_IsType_ElevationSection(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public ElevationSection AsType_ElevationSection()
        {
            IntPtr aRetval = Djinee.ElevationSection_AsType_ElevationSection(instance);
            ElevationSection aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // Goes through this class's own Factory, and in the manually managed case releases
                // with ElevationSection_Release.
                aReturn = Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.ElevationSection_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool IsType_ElevationSectionGrid()
        {
            bool aReturn = Djinee.ElevationSection_IsType_ElevationSectionGrid(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public ElevationSectionGrid AsType_ElevationSectionGrid()
        {
            IntPtr aRetval = Djinee.ElevationSection_AsType_ElevationSectionGrid(instance);
            ElevationSectionGrid aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // The grid cast uses ElevationSectionGrid.Factory and, in the manually managed
                // case, ElevationSectionGrid_Release, so the wrapper and the release call match
                // the returned type.
                aReturn = ElevationSectionGrid.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.ElevationSectionGrid_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            return aReturn;
        }

        public bool IsType_ElevationSectionMesh()
        {
            bool aReturn = Djinee.ElevationSection_IsType_ElevationSectionMesh(instance);
            GC.KeepAlive(this);
            return aReturn;
        }

        public ElevationSectionMesh AsType_ElevationSectionMesh()
        {
            IntPtr aRetval = Djinee.ElevationSection_AsType_ElevationSectionMesh(instance);
            ElevationSectionMesh aReturn;
            if (IntPtr.Zero == aRetval)
            {
                aReturn = null;
            }
            else
            {
                bool __manuallyManaged = false;
                // Same pattern for the mesh section type, with its own factory and release call.
                aReturn = ElevationSectionMesh.Factory.Get(out __manuallyManaged, aRetval);
                if (__manuallyManaged)
                {
                    Djinee.ElevationSectionMesh_Release(aRetval);
                }
            }
            GC.KeepAlive(this);
            return aReturn;
        }

        static  ElevationSectionFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class ElevationSectionFactory : DjineeFactory<ElevationSection>
        {
            internal override ElevationSection CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ElevationSection(native);
            }
        }

        public static ElevationSectionFactory Factory
        {
            get
            {
                // Lazy factory creation: an unlocked read, then the write lock and a second test
                // only while none exists, so first callers share one instance.
                ElevationSectionFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ElevationSectionFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// The internal constructor asserts a non-zero handle, and the wrapper then holds that
        /// handle until the finalizer releases it.
        /// </summary>
        internal ElevationSection(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle only while it is non-zero and then clears it, so a second pass does
        /// nothing.
        /// </summary>
        ~ElevationSection()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ElevationSection_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
