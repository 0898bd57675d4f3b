/*
 * Wraps a native object as a LongitudinalSection: the instance field holds its pointer, each
 * method forwards it to a Djinee function, and GC.KeepAlive holds the wrapper and any object
 * arguments until that call is done. Results arrive as return values, or through out parameters
 * that native code fills via a ref IntPtr. A zero pointer becomes null, and BBox3D, ObjectID and
 * Guid are wrapped with new. Other types are mapped through their Factory, with the returned
 * pointer released when the factory reports a wrapper was found. LongitudinalSectionFactory builds
 * sections from an id, a cloud and four extents, or by copying, and is created lazily behind a
 * static lock.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class LongitudinalSection
    {
        #region Properties

        /// <summary>
        /// Double-checked lazy creation: a set field is returned without locking. On null, the
        /// write lock is taken and the field tested again, so concurrent first calls still create
        /// one factory.
        /// </summary>
        public static LongitudinalSectionFactory Factory
        {
            get
            {
                LongitudinalSectionFactory localFactory = factoryInstance;
                if (localFactory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new LongitudinalSectionFactory();
                    }
                    localFactory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localFactory;
            }
        }
        #endregion // Properties

        #region Methods

        public BBox3D CreateBBox3D()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_CreateBBox3D(instance);
            // Zero becomes null; otherwise the BBox3D is built straight from the pointer,
            // bypassing any factory and release.
            BBox3D __marshaled__result0 = (IntPtr.Zero != __result0) ? new BBox3D(__result0) : null;
            // Keeps this wrapper alive until the native call returns, so its finalizer cannot
            // release instance while native code is still using it.
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public void Order_DelayedCloudProspect(out DelayedCloudProspect aimParticles)
        {
            // Starts at zero, so if native code leaves it untouched the out parameter comes back
            // null.
            IntPtr __marshaled_aimParticles = IntPtr.Zero;
            Djinee.LongitudinalSection_Order_DelayedCloudProspect_DelayedCloudProspect(instance, ref __marshaled_aimParticles);
            // Placed before the out pointer is unwrapped, since only the native call uses
            // instance.
            GC.KeepAlive(this);
            if (IntPtr.Zero == __marshaled_aimParticles) { aimParticles = null; } else {
                { bool found;
                    // found says whether Get returned a wrapper that already existed for the
                    // pointer; only then is the pointer from this call released, otherwise no
                    // release happens here.
                    aimParticles = DelayedCloudProspect.Factory.Get(out found, __marshaled_aimParticles);
                    if (found) Djinee.DelayedCloudProspect_Release(__marshaled_aimParticles); }
            }
        }

        /// <summary>
        /// The four extents are forwarded unchanged in the order right, left, up, down; there is no
        /// return value, so nothing here tells the caller whether native code accepted them.
        /// </summary>
        public void Delphi_TrySetLongitudinalSection(Double extent_right_of_direction_of_travel, Double extent_left_of_direction_of_travel, Double extent_up, Double extent_down)
        {
            Djinee.LongitudinalSection_Delphi_TrySetLongitudinalSection_Float64_Float64_Float64_Float64(instance, extent_right_of_direction_of_travel, extent_left_of_direction_of_travel, extent_up, extent_down);
            GC.KeepAlive(this);
        }

        public void Delfi_SwapLineSegmentChain(out Array_LineSegmentCurve aimOldChain, Array_LineSegmentCurve inNewChain)
        {
            IntPtr __marshaled_aimOldChain = IntPtr.Zero;
            // A null new chain is sent as IntPtr.Zero; the old chain comes back through the ref
            // pointer and becomes null if native code leaves it at zero.
            IntPtr __marshaled_inNewChain = (inNewChain != null) ? inNewChain.instance : IntPtr.Zero;
            Djinee.LongitudinalSection_Delfi_SwapLineSegmentChain_Array_LineSegmentCurve_Array_LineSegmentCurve(instance, ref __marshaled_aimOldChain, __marshaled_inNewChain);
            GC.KeepAlive(this);
            if (IntPtr.Zero == __marshaled_aimOldChain) { aimOldChain = null; } else {
                { bool found;
                    aimOldChain = Array_LineSegmentCurve.Factory.Get(out found, __marshaled_aimOldChain);
                    if (found) Djinee.Array_LineSegmentCurve_Release(__marshaled_aimOldChain); }
            }
            // inNewChain stays reachable until after the native call, because only its raw pointer
            // was passed.
            if (inNewChain != null) GC.KeepAlive(inNewChain);
        }

        public ObjectID GetObjectID()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_GetObjectID(instance);
            ObjectID __marshaled__result0 = (IntPtr.Zero != __result0) ? new ObjectID(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Guid GetGuid()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_GetGuid(instance);
            // Guid here is a reference type built from a native pointer, not System.Guid, so the
            // result can be null.
            Guid __marshaled__result0 = (IntPtr.Zero != __result0) ? new Guid(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Boolean CanImport()
        {
            Boolean __result0 = Djinee.LongitudinalSection_CanImport(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean IsUpToDate()
        {
            Boolean __result0 = Djinee.LongitudinalSection_IsUpToDate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean TryUpdate()
        {
            Boolean __result0 = Djinee.LongitudinalSection_TryUpdate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public void Invalidate()
        {
            Djinee.LongitudinalSection_Invalidate(instance);
            GC.KeepAlive(this);
        }

        public bool IsType_CompProperties()
        {
            // Returns only the native type test result and creates no wrapper;
            // AsType_CompProperties below does the conversion.
            var __result0 = Djinee.LongitudinalSection_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompProperties AsType_CompProperties()
        {
            // A zero result from the native cast becomes null; a non-zero one is mapped by
            // CompProperties.Factory and released when found.
            IntPtr __result0 = Djinee.LongitudinalSection_AsType_CompProperties(instance);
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
            var __result0 = Djinee.LongitudinalSection_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_AsType_DomainObject(instance);
            DomainObject __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same found-and-release handling, released with DomainObject_Release to match
                    // the result type.
                    __marshaled__result0 = DomainObject.Factory.Get(out found, __result0);
                    if (found) Djinee.DomainObject_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_CompPointSourceObject()
        {
            var __result0 = Djinee.LongitudinalSection_IsType_CompPointSourceObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompPointSourceObject AsType_CompPointSourceObject()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_AsType_CompPointSourceObject(instance);
            CompPointSourceObject __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    __marshaled__result0 = CompPointSourceObject.Factory.Get(out found, __result0);
                    if (found) Djinee.CompPointSourceObject_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_CompUpdatable()
        {
            var __result0 = Djinee.LongitudinalSection_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr __result0 = Djinee.LongitudinalSection_AsType_CompUpdatable(instance);
            CompUpdatable __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    __marshaled__result0 = CompUpdatable.Factory.Get(out found, __result0);
                    if (found) Djinee.CompUpdatable_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        #endregion // Methods

        #region Variables

        /// <summary>
        /// Shared by every LongitudinalSection; assigned only inside the Factory getter under the
        /// write lock and never cleared.
        /// </summary>
        private static LongitudinalSectionFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Native pointer owned by this wrapper, set in the constructor and zeroed by the finalizer
        /// after release; methods use it without checking.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        #endregion // Variables

        #region Inner Classes

        public class LongitudinalSectionFactory : DjineeFactory<LongitudinalSection>
        {
            public LongitudinalSection Delphi_GetLongitudinalSection(Guid id, Cloud cloud, Double extent_right_of_direction_of_travel, Double extent_left_of_direction_of_travel, Double extent_up, Double extent_down)
            {
                // id must not be null, as its instance is read unchecked; cloud may be null and
                // then reaches native code as IntPtr.Zero.
                IntPtr __marshaled_id = id.instance;
                IntPtr __marshaled_cloud = (cloud != null) ? cloud.instance : IntPtr.Zero;
                // Extents go to native code in the same order Delphi_TrySetLongitudinalSection
                // takes them: right, left, up, down.
                IntPtr __result0 = Djinee.LongitudinalSection_Factory_Delphi_GetLongitudinalSection_Guid_Cloud_Float64_Float64_Float64_Float64(__marshaled_id, __marshaled_cloud, extent_right_of_direction_of_travel, extent_left_of_direction_of_travel, extent_up, extent_down);
                LongitudinalSection __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        // The lookup uses the shared LongitudinalSection.Factory, which need not
                        // be this instance.
                        __marshaled__result0 = LongitudinalSection.Factory.Get(out found, __result0);
                        if (found) Djinee.LongitudinalSection_Release(__result0); }
                }
                GC.KeepAlive(id);
                if (cloud != null) GC.KeepAlive(cloud);
                return __marshaled__result0;
            }

            public LongitudinalSection Copy(Guid id, LongitudinalSection original)
            {
                IntPtr __marshaled_id = id.instance;
                // A null source section is sent as IntPtr.Zero; a zero native result still becomes
                // null.
                IntPtr __marshaled_original = (original != null) ? original.instance : IntPtr.Zero;
                IntPtr __result0 = Djinee.LongitudinalSection_Factory_Copy_Guid_LongitudinalSection(__marshaled_id, __marshaled_original);
                LongitudinalSection __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = LongitudinalSection.Factory.Get(out found, __result0);
                        if (found) Djinee.LongitudinalSection_Release(__result0); }
                }
                GC.KeepAlive(id);
                if (original != null) GC.KeepAlive(original);
                return __marshaled__result0;
            }

            /// <summary>
            /// Override for the DjineeFactory base that wraps a non-zero native pointer in a new
            /// LongitudinalSection, whose finalizer releases it.
            /// </summary>
            internal override LongitudinalSection CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new LongitudinalSection(native);
            }
        }
        #endregion // Inner Classes

        internal LongitudinalSection(IntPtr native)
        {
            // Only real native objects are wrapped; callers have already turned zero results into
            // null.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~LongitudinalSection()
        {
            // Releases only a non-zero pointer and zeroes it afterwards, so the same pointer is
            // never released twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.LongitudinalSection_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    } // class LongitudinalSection
} // namespace BradaTo.SDK
