/*
 * Wraps a native object as a SpatSencil whose pointer sits in the instance field. Each method
 * forwards that pointer to a matching Djinee function, then calls GC.KeepAlive on the wrapper and
 * any object arguments, so none can be finalized while native code still holds their raw pointers.
 * Results come back directly or through out parameters that native code fills via a ref IntPtr.
 * Zero becomes null, BBox3D, ObjectID and Guid are wrapped with new, and other types go through
 * their Factory, which releases the returned pointer when a wrapper already existed.
 * SpatSencilFactory makes stencils by id, from a cloud with a corner and three edge vectors, from
 * cross-section measures, or by copying, and is created lazily behind a static lock.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class SpatSencil
    {
        #region Properties

        /// <summary>
        /// Double-checked lazy creation: the field is read without a lock first. Only on null is
        /// the write lock taken and the field tested again, so threads that race on the first call
        /// still share one factory.
        /// </summary>
        public static SpatSencilFactory Factory
        {
            get
            {
                SpatSencilFactory localFactory = factoryInstance;
                if (localFactory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new SpatSencilFactory();
                    }
                    localFactory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localFactory;
            }
        }
        #endregion // Properties

        #region Methods

        public DelayedCloudProspect ExtractDelayedProspect()
        {
            // A zero pointer from the native extract call becomes null; otherwise
            // DelayedCloudProspect.Factory maps it to a wrapper.
            IntPtr __result0 = Djinee.SpatSencil_ExtractDelayedProspect(instance);
            DelayedCloudProspect __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // found tells whether Get returned a wrapper that already existed for this
                    // pointer; only then is the pointer from this call released at once, and when
                    // found is false no release happens here.
                    __marshaled__result0 = DelayedCloudProspect.Factory.Get(out found, __result0);
                    if (found) Djinee.DelayedCloudProspect_Release(__result0); }
            }
            // Keeps this wrapper reachable until the native call has returned; otherwise the
            // finalizer could release instance mid-call.
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public BBox3D CreateBBox3D()
        {
            IntPtr __result0 = Djinee.SpatSencil_CreateBBox3D(instance);
            // A non-zero pointer is wrapped directly by new BBox3D, with no factory lookup and no
            // release call.
            BBox3D __marshaled__result0 = (IntPtr.Zero != __result0) ? new BBox3D(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public CloudParticles TryCreateParticles()
        {
            IntPtr __result0 = Djinee.SpatSencil_TryCreateParticles(instance);
            CloudParticles __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same found-and-release rule as ExtractDelayedProspect, with
                    // CloudParticles_Release matching the result type.
                    __marshaled__result0 = CloudParticles.Factory.Get(out found, __result0);
                    if (found) Djinee.CloudParticles_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        /// <summary>
        /// The two heights go to native code unchanged and in the order given. The three corners
        /// must not be null: their instance fields are read without a check, and a null one throws
        /// NullReferenceException before the native call.
        /// </summary>
        public Boolean Delphi_TrySetAquarium(Double height_Ground, Double height_Lid, PointD2 cornerDownLeftFront_withoutZ, PointD2 cornerDownRightFront_withoutZ, PointD2 cornerDownLeftBack_withoutZ)
        {
            IntPtr __marshaled_cornerDownLeftFront_withoutZ = cornerDownLeftFront_withoutZ.instance;
            IntPtr __marshaled_cornerDownRightFront_withoutZ = cornerDownRightFront_withoutZ.instance;
            IntPtr __marshaled_cornerDownLeftBack_withoutZ = cornerDownLeftBack_withoutZ.instance;
            // The boolean from native code is the only report of whether the values were taken;
            // nothing is stored on the managed side.
            Boolean __result0 = Djinee.SpatSencil_Delphi_TrySetAquarium_Float64_Float64_PointD2_PointD2_PointD2(instance, height_Ground, height_Lid, __marshaled_cornerDownLeftFront_withoutZ, __marshaled_cornerDownRightFront_withoutZ, __marshaled_cornerDownLeftBack_withoutZ);
            GC.KeepAlive(this);
            // Each corner is kept alive on its own, because native code received only its raw
            // pointer and not the managed object.
            GC.KeepAlive(cornerDownLeftFront_withoutZ);
            GC.KeepAlive(cornerDownRightFront_withoutZ);
            GC.KeepAlive(cornerDownLeftBack_withoutZ);
            return __result0;
        }

        public Boolean Delphi_TryPositioningCrossSection(PointD3 support, VectorD2 direction)
        {
            // support and direction must not be null; support is a PointD3 but direction a
            // VectorD2, and both go to native code as raw pointers.
            IntPtr __marshaled_support = support.instance;
            IntPtr __marshaled_direction = direction.instance;
            Boolean __result0 = Djinee.SpatSencil_Delphi_TryPositioningCrossSection_PointD3_VectorD2(instance, __marshaled_support, __marshaled_direction);
            GC.KeepAlive(this);
            GC.KeepAlive(support);
            GC.KeepAlive(direction);
            return __result0;
        }

        public UInt64 TryCreateVersioned_CrossProfile(out CloudParticles_InhomogeneousAffineCoordinates aimParticles)
        {
            // Starts at zero, so a pointer that native code leaves untouched gives a null out
            // parameter.
            IntPtr __marshaled_aimParticles = IntPtr.Zero;
            // The UInt64 comes straight from native code and is returned unchanged after the out
            // pointer is unwrapped; the wrapper does not interpret it.
            UInt64 __result0 = Djinee.SpatSencil_TryCreateVersioned_CrossProfile_CloudParticles_InhomogeneousAffineCoordinates(instance, ref __marshaled_aimParticles);
            // Called before the out pointer is unwrapped, since instance is only needed for the
            // native call.
            GC.KeepAlive(this);
            if (IntPtr.Zero == __marshaled_aimParticles) { aimParticles = null; } else {
                { bool found;
                    // found reports whether a wrapper for this pointer already existed; only then
                    // is the pointer from this call released, otherwise no release happens here.
                    aimParticles = CloudParticles_InhomogeneousAffineCoordinates.Factory.Get(out found, __marshaled_aimParticles);
                    if (found) Djinee.CloudParticles_InhomogeneousAffineCoordinates_Release(__marshaled_aimParticles); }
            }
            return __result0;
        }

        /// <summary>
        /// heightCompressEpsilon is forwarded as given with no range check in this wrapper.
        /// </summary>
        public UInt64 TryCreateVersioned_CrossProfileMediaBoundary(out CrossProfileMediaBoundary aimParticles, Double heightCompressEpsilon)
        {
            IntPtr __marshaled_aimParticles = IntPtr.Zero;
            // Same out-pointer and UInt64 handling as TryCreateVersioned_CrossProfile, for a
            // CrossProfileMediaBoundary result.
            UInt64 __result0 = Djinee.SpatSencil_TryCreateVersioned_CrossProfileMediaBoundary_CrossProfileMediaBoundary_Float64(instance, ref __marshaled_aimParticles, heightCompressEpsilon);
            GC.KeepAlive(this);
            if (IntPtr.Zero == __marshaled_aimParticles) { aimParticles = null; } else {
                { bool found;
                    // Released with CrossProfileMediaBoundary_Release when found, matching the
                    // result type.
                    aimParticles = CrossProfileMediaBoundary.Factory.Get(out found, __marshaled_aimParticles);
                    if (found) Djinee.CrossProfileMediaBoundary_Release(__marshaled_aimParticles); }
            }
            return __result0;
        }

        public void SetCameraForceField(CameraForceField cameraForceField)
        {
            // null is not rejected here: it reaches native code as IntPtr.Zero, and the matching
            // KeepAlive below is skipped.
            IntPtr __marshaled_cameraForceField = (cameraForceField != null) ? cameraForceField.instance : IntPtr.Zero;
            Djinee.SpatSencil_SetCameraForceField_CameraForceField(instance, __marshaled_cameraForceField);
            GC.KeepAlive(this);
            if (cameraForceField != null) GC.KeepAlive(cameraForceField);
        }

        public ObjectID GetObjectID()
        {
            IntPtr __result0 = Djinee.SpatSencil_GetObjectID(instance);
            // ObjectID wraps a non-zero pointer directly and is null for zero, like CreateBBox3D.
            ObjectID __marshaled__result0 = (IntPtr.Zero != __result0) ? new ObjectID(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Guid GetGuid()
        {
            IntPtr __result0 = Djinee.SpatSencil_GetGuid(instance);
            // This Guid is a reference type built from a native pointer, not System.Guid, so the
            // result may be null.
            Guid __marshaled__result0 = (IntPtr.Zero != __result0) ? new Guid(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Boolean CanImport()
        {
            Boolean __result0 = Djinee.SpatSencil_CanImport(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean IsUpToDate()
        {
            Boolean __result0 = Djinee.SpatSencil_IsUpToDate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean TryUpdate()
        {
            Boolean __result0 = Djinee.SpatSencil_TryUpdate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public void Invalidate()
        {
            Djinee.SpatSencil_Invalidate(instance);
            GC.KeepAlive(this);
        }

        public bool IsType_CompProperties()
        {
            // Only the native type test result is returned; no wrapper is made, unlike
            // AsType_CompProperties.
            var __result0 = Djinee.SpatSencil_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompProperties AsType_CompProperties()
        {
            // A zero result from the native cast becomes null; a non-zero one is mapped by
            // CompProperties.Factory and released when found.
            IntPtr __result0 = Djinee.SpatSencil_AsType_CompProperties(instance);
            CompProperties __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    __marshaled__result0 = CompProperties.Factory.Get(out found, __result0);
                    if (found) Djinee.CompProperties_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_DomainObject()
        {
            var __result0 = Djinee.SpatSencil_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr __result0 = Djinee.SpatSencil_AsType_DomainObject(instance);
            DomainObject __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same handling for DomainObject, released with DomainObject_Release so the
                    // release function matches the type.
                    __marshaled__result0 = DomainObject.Factory.Get(out found, __result0);
                    if (found) Djinee.DomainObject_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_CompPointSourceObject()
        {
            var __result0 = Djinee.SpatSencil_IsType_CompPointSourceObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompPointSourceObject AsType_CompPointSourceObject()
        {
            IntPtr __result0 = Djinee.SpatSencil_AsType_CompPointSourceObject(instance);
            CompPointSourceObject __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same handling for CompPointSourceObject with its own release function.
                    __marshaled__result0 = CompPointSourceObject.Factory.Get(out found, __result0);
                    if (found) Djinee.CompPointSourceObject_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_CompUpdatable()
        {
            var __result0 = Djinee.SpatSencil_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr __result0 = Djinee.SpatSencil_AsType_CompUpdatable(instance);
            CompUpdatable __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same handling for CompUpdatable with CompUpdatable_Release.
                    __marshaled__result0 = CompUpdatable.Factory.Get(out found, __result0);
                    if (found) Djinee.CompUpdatable_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        #endregion // Methods

        #region Variables

        /// <summary>
        /// Shared by every SpatSencil; assigned only in the Factory getter under the write lock and
        /// never cleared.
        /// </summary>
        private static SpatSencilFactory factoryInstance = null;
        /// <summary>
        /// Only its write lock is taken, by the Factory getter; no read lock is used.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Native pointer owned by this wrapper: set by the constructor, zeroed by the finalizer
        /// after release, and passed unchecked by every method.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        #endregion // Variables

        #region Inner Classes

        public class SpatSencilFactory : DjineeFactory<SpatSencil>
        {
            public SpatSencil Get(Guid id)
            {
                // id must not be null, since its instance is read without a check.
                IntPtr __marshaled_id = id.instance;
                IntPtr __result0 = Djinee.SpatSencil_Factory_Get_Guid(__marshaled_id);
                SpatSencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        // The lookup uses the shared SpatSencil.Factory, which need not be the
                        // factory this method runs on.
                        __marshaled__result0 = SpatSencil.Factory.Get(out found, __result0);
                        if (found) Djinee.SpatSencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                return __marshaled__result0;
            }

            /// <summary>
            /// Takes no id: the stencil is given by one corner point and three edge vectors
            /// starting at it. cloud may be null, but the point and vectors may not, as their
            /// instance fields are read unchecked.
            /// </summary>
            public SpatSencil Get_Spat(Cloud cloud, PointD3 cornerDownLeftFront, VectorD3 from_cornerDownLeftFront_to_cornerDownRightFront, VectorD3 from_cornerDownLeftFront_to_cornerDownLeftBack, VectorD3 from_cornerDownLeftFront_to_cornerUpLeftFront)
            {
                IntPtr __marshaled_cloud = (cloud != null) ? cloud.instance : IntPtr.Zero;
                IntPtr __marshaled_cornerDownLeftFront = cornerDownLeftFront.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerDownRightFront = from_cornerDownLeftFront_to_cornerDownRightFront.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerDownLeftBack = from_cornerDownLeftFront_to_cornerDownLeftBack.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerUpLeftFront = from_cornerDownLeftFront_to_cornerUpLeftFront.instance;
                // Arguments reach native code in declared order: cloud, the corner, then the three
                // edge vectors as listed in the signature.
                IntPtr __result0 = Djinee.SpatSencil_Factory_Get_Spat_Cloud_PointD3_VectorD3_VectorD3_VectorD3(__marshaled_cloud, __marshaled_cornerDownLeftFront, __marshaled_from_cornerDownLeftFront_to_cornerDownRightFront, __marshaled_from_cornerDownLeftFront_to_cornerDownLeftBack, __marshaled_from_cornerDownLeftFront_to_cornerUpLeftFront);
                SpatSencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = SpatSencil.Factory.Get(out found, __result0);
                        if (found) Djinee.SpatSencil_Release(__result0); }
                }
                // Every argument whose raw pointer went to native code is kept alive until the
                // result has been wrapped; cloud only when it is not null.
                if (cloud != null) GC.KeepAlive(cloud);
                GC.KeepAlive(cornerDownLeftFront);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownRightFront);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownLeftBack);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerUpLeftFront);
                return __marshaled__result0;
            }

            /// <summary>
            /// Takes the same arguments with the same null rules as Get_Spat; only the native
            /// function called differs.
            /// </summary>
            public SpatSencil Delphi_GetSpat_WithSomePropertiesHidden(Cloud cloud, PointD3 cornerDownLeftFront, VectorD3 from_cornerDownLeftFront_to_cornerDownRightFront, VectorD3 from_cornerDownLeftFront_to_cornerDownLeftBack, VectorD3 from_cornerDownLeftFront_to_cornerUpLeftFront)
            {
                IntPtr __marshaled_cloud = (cloud != null) ? cloud.instance : IntPtr.Zero;
                IntPtr __marshaled_cornerDownLeftFront = cornerDownLeftFront.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerDownRightFront = from_cornerDownLeftFront_to_cornerDownRightFront.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerDownLeftBack = from_cornerDownLeftFront_to_cornerDownLeftBack.instance;
                IntPtr __marshaled_from_cornerDownLeftFront_to_cornerUpLeftFront = from_cornerDownLeftFront_to_cornerUpLeftFront.instance;
                IntPtr __result0 = Djinee.SpatSencil_Factory_Delphi_GetSpat_WithSomePropertiesHidden_Cloud_PointD3_VectorD3_VectorD3_VectorD3(__marshaled_cloud, __marshaled_cornerDownLeftFront, __marshaled_from_cornerDownLeftFront_to_cornerDownRightFront, __marshaled_from_cornerDownLeftFront_to_cornerDownLeftBack, __marshaled_from_cornerDownLeftFront_to_cornerUpLeftFront);
                SpatSencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = SpatSencil.Factory.Get(out found, __result0);
                        if (found) Djinee.SpatSencil_Release(__result0); }
                }
                if (cloud != null) GC.KeepAlive(cloud);
                GC.KeepAlive(cornerDownLeftFront);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownRightFront);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownLeftBack);
                GC.KeepAlive(from_cornerDownLeftFront_to_cornerUpLeftFront);
                return __marshaled__result0;
            }

            /// <summary>
            /// Takes an id but no cloud; id, support and direction must not be null, and the six
            /// doubles are forwarded unchanged in declared order.
            /// </summary>
            public SpatSencil Delphi_GetCrossSection_WithSomePropertiesHidden(Guid id, PointD3 support, VectorD2 direction, Double front_width, Double back_width, Double left_lenght, Double right_lenght, Double height, Double deepness)
            {
                IntPtr __marshaled_id = id.instance;
                IntPtr __marshaled_support = support.instance;
                IntPtr __marshaled_direction = direction.instance;
                IntPtr __result0 = Djinee.SpatSencil_Factory_Delphi_GetCrossSection_WithSomePropertiesHidden_Guid_PointD3_VectorD2_Float64_Float64_Float64_Float64_Float64_Float64(__marshaled_id, __marshaled_support, __marshaled_direction, front_width, back_width, left_lenght, right_lenght, height, deepness);
                SpatSencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        // Same found-and-release handling as the other factory methods, using
                        // SpatSencil_Release.
                        __marshaled__result0 = SpatSencil.Factory.Get(out found, __result0);
                        if (found) Djinee.SpatSencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                GC.KeepAlive(support);
                GC.KeepAlive(direction);
                return __marshaled__result0;
            }

            public SpatSencil Copy(Guid id, SpatSencil original)
            {
                IntPtr __marshaled_id = id.instance;
                // A null source stencil is sent as IntPtr.Zero; a zero result from the native copy
                // still becomes null.
                IntPtr __marshaled_original = (original != null) ? original.instance : IntPtr.Zero;
                IntPtr __result0 = Djinee.SpatSencil_Factory_Copy_Guid_SpatSencil(__marshaled_id, __marshaled_original);
                SpatSencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = SpatSencil.Factory.Get(out found, __result0);
                        if (found) Djinee.SpatSencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                if (original != null) GC.KeepAlive(original);
                return __marshaled__result0;
            }

            /// <summary>
            /// Override for the DjineeFactory base that wraps a non-zero native pointer in a new
            /// SpatSencil, whose finalizer later releases it.
            /// </summary>
            internal override SpatSencil CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new SpatSencil(native);
            }
        }
        #endregion // Inner Classes

        internal SpatSencil(IntPtr native)
        {
            // Only real native objects are wrapped; callers turn zero results into null before
            // this point.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~SpatSencil()
        {
            // Releases only a non-zero pointer and then zeroes it, so the same pointer is not
            // released twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.SpatSencil_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    } // class SpatSencil
} // namespace BradaTo.SDK
