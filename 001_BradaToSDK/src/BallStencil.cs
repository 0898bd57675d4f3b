/*
 * Wraps one native object as a BallStencil: the instance field holds its pointer, each method
 * hands that pointer to a matching Djinee function, and GC.KeepAlive then keeps the wrapper
 * reachable so its finalizer cannot release the pointer while native code still runs. Returned
 * pointers become managed objects in two ways. BBox3D, ObjectID and Guid are built directly with
 * new. Other types are mapped through their own Factory, which reports through found whether a
 * wrapper already existed, and in that case the returned pointer is released straight away. The
 * nested BallStencilFactory makes stencils from an id, from a cloud with a center and radius, or
 * by copying, and is itself created lazily behind a static lock.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class BallStencil
    {
        #region Properties

        /// <summary>
        /// Lazily creates one shared factory with double-checked locking. Once the field is set,
        /// the unlocked read is the fast path. On null, the write lock is taken and the field
        /// tested again, so two threads arriving together still create only one factory and both
        /// get it.
        /// </summary>
        public static BallStencilFactory Factory
        {
            get
            {
                BallStencilFactory localFactory = factoryInstance;
                if (localFactory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new BallStencilFactory();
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
            // A zero pointer becomes null; any other is wrapped by new BBox3D directly, with no
            // factory lookup and no release call, unlike the object results further down.
            IntPtr __result0 = Djinee.BallStencil_CreateBBox3D(instance);
            BBox3D __marshaled__result0 = (IntPtr.Zero != __result0) ? new BBox3D(__result0) : null;
            // Holds this wrapper reachable until the native call has returned; without it the
            // collector could run the finalizer mid-call and release instance while native code
            // still uses it.
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public CloudParticles TryCreateParticles()
        {
            IntPtr __result0 = Djinee.BallStencil_TryCreateParticles(instance);
            CloudParticles __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // found tells whether Get handed back a wrapper that already existed for this
                    // pointer; only then is the pointer from this call released at once, and when
                    // found is false no release happens here.
                    __marshaled__result0 = CloudParticles.Factory.Get(out found, __result0);
                    if (found) Djinee.CloudParticles_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Boolean Delphi_TrySetBall(PointD3 center, Double radius)
        {
            // center must not be null: its instance is read without a check, so a null center
            // throws NullReferenceException before any native call, while radius is forwarded as
            // given with no range check in this wrapper.
            IntPtr __marshaled_center = center.instance;
            Boolean __result0 = Djinee.BallStencil_Delphi_TrySetBall_PointD3_Float64(instance, __marshaled_center, radius);
            GC.KeepAlive(this);
            GC.KeepAlive(center);
            return __result0;
        }

        public DelayedCloudProspect ExtractDelayedProspect()
        {
            IntPtr __result0 = Djinee.BallStencil_ExtractDelayedProspect(instance);
            DelayedCloudProspect __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // Same null and found handling as TryCreateParticles, applied to the prospect
                    // returned by the native extract call.
                    __marshaled__result0 = DelayedCloudProspect.Factory.Get(out found, __result0);
                    if (found) Djinee.DelayedCloudProspect_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public ObjectID GetObjectID()
        {
            IntPtr __result0 = Djinee.BallStencil_GetObjectID(instance);
            ObjectID __marshaled__result0 = (IntPtr.Zero != __result0) ? new ObjectID(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Guid GetGuid()
        {
            IntPtr __result0 = Djinee.BallStencil_GetGuid(instance);
            // This Guid is a reference type with a native pointer, not System.Guid: it is built
            // from an IntPtr here, may be null, and inside this namespace the name resolves to it
            // first.
            Guid __marshaled__result0 = (IntPtr.Zero != __result0) ? new Guid(__result0) : null;
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Boolean CanImport()
        {
            Boolean __result0 = Djinee.BallStencil_CanImport(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean IsUpToDate()
        {
            Boolean __result0 = Djinee.BallStencil_IsUpToDate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public Boolean TryUpdate()
        {
            Boolean __result0 = Djinee.BallStencil_TryUpdate(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public void Invalidate()
        {
            Djinee.BallStencil_Invalidate(instance);
            GC.KeepAlive(this);
        }

        public bool IsType_CompProperties()
        {
            // Only the boolean from the native type test is returned; no wrapper is created,
            // unlike AsType_CompProperties.
            var __result0 = Djinee.BallStencil_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompProperties AsType_CompProperties()
        {
            // A zero result from the native cast becomes null; a non-zero one goes through
            // CompProperties.Factory with the same found-and-release rule as TryCreateParticles.
            IntPtr __result0 = Djinee.BallStencil_AsType_CompProperties(instance);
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
            var __result0 = Djinee.BallStencil_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr __result0 = Djinee.BallStencil_AsType_DomainObject(instance);
            DomainObject __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    // DomainObject results follow the same found-and-release rule, with
                    // DomainObject_Release matching the result type.
                    __marshaled__result0 = DomainObject.Factory.Get(out found, __result0);
                    if (found) Djinee.DomainObject_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public bool IsType_CompPointSourceObject()
        {
            var __result0 = Djinee.BallStencil_IsType_CompPointSourceObject(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompPointSourceObject AsType_CompPointSourceObject()
        {
            IntPtr __result0 = Djinee.BallStencil_AsType_CompPointSourceObject(instance);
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
            var __result0 = Djinee.BallStencil_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr __result0 = Djinee.BallStencil_AsType_CompUpdatable(instance);
            CompUpdatable __marshaled__result0;
            if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                { bool found;
                    __marshaled__result0 = CompUpdatable.Factory.Get(out found, __result0);
                    if (found) Djinee.CompUpdatable_Release(__result0); }
            }
            GC.KeepAlive(this);
            return __marshaled__result0;
        }

        public Boolean GetVisualizeHull()
        {
            Boolean __result0 = Djinee.BallStencil_GetVisualizeHull(instance);
            GC.KeepAlive(this);
            return __result0;
        }

        #endregion // Methods

        #region Variables

        /// <summary>
        /// Shared by every BallStencil; written only inside the Factory getter under the write lock
        /// and never reset.
        /// </summary>
        private static BallStencilFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Native pointer owned by this wrapper: set once by the constructor, zeroed only by the
        /// finalizer after release, and passed to native code by every method without a check.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        #endregion // Variables

        #region Inner Classes

        public class BallStencilFactory : DjineeFactory<BallStencil>
        {
            public BallStencil Get(Guid id)
            {
                // id must not be null, since its instance is read unchecked.
                IntPtr __marshaled_id = id.instance;
                IntPtr __result0 = Djinee.BallStencil_Factory_Get_Guid(__marshaled_id);
                BallStencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        // The lookup goes through the shared BallStencil.Factory, which need not
                        // be this factory instance.
                        __marshaled__result0 = BallStencil.Factory.Get(out found, __result0);
                        if (found) Djinee.BallStencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                return __marshaled__result0;
            }

            public BallStencil Get_Ball(Guid id, Cloud cloud, PointD3 center, Double radius)
            {
                IntPtr __marshaled_id = id.instance;
                // cloud is optional: null reaches native code as IntPtr.Zero, and its KeepAlive
                // below is skipped.
                IntPtr __marshaled_cloud = (cloud != null) ? cloud.instance : IntPtr.Zero;
                IntPtr __marshaled_center = center.instance;
                IntPtr __result0 = Djinee.BallStencil_Factory_Get_Ball_Guid_Cloud_PointD3_Float64(__marshaled_id, __marshaled_cloud, __marshaled_center, radius);
                BallStencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = BallStencil.Factory.Get(out found, __result0);
                        if (found) Djinee.BallStencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                if (cloud != null) GC.KeepAlive(cloud);
                GC.KeepAlive(center);
                return __marshaled__result0;
            }

            public BallStencil Copy(Guid id, BallStencil original)
            {
                IntPtr __marshaled_id = id.instance;
                // A null source stencil is sent as IntPtr.Zero; whatever the native copy returns
                // for it, a zero result still becomes null.
                IntPtr __marshaled_original = (original != null) ? original.instance : IntPtr.Zero;
                IntPtr __result0 = Djinee.BallStencil_Factory_Copy_Guid_BallStencil(__marshaled_id, __marshaled_original);
                BallStencil __marshaled__result0;
                if (IntPtr.Zero == __result0) { __marshaled__result0 = null; } else {
                    { bool found;
                        __marshaled__result0 = BallStencil.Factory.Get(out found, __result0);
                        if (found) Djinee.BallStencil_Release(__result0); }
                }
                GC.KeepAlive(id);
                if (original != null) GC.KeepAlive(original);
                return __marshaled__result0;
            }

            /// <summary>
            /// Builds a new wrapper around a non-zero native pointer for the DjineeFactory base;
            /// the wrapper's finalizer later releases that pointer.
            /// </summary>
            internal override BallStencil CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new BallStencil(native);
            }
        }
        #endregion // Inner Classes

        internal BallStencil(IntPtr native)
        {
            // Wrappers are built only around real native objects; callers turn zero results into
            // null before getting here.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~BallStencil()
        {
            // The zero check skips the release for a wrapper with no native object, and zeroing
            // afterwards keeps the pointer from being released twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.BallStencil_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    } // class BallStencil
} // namespace BradaTo.SDK
