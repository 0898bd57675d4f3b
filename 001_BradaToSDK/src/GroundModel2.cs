/*
 * Wraps one native ground model behind the handle in instance and forwards each public call to a
 * Djinee entry point keyed on that handle. Generation and the calls that add or remove borehole
 * views hand back an UpdateContainer wrapper or null, while the Get...s methods fill arrays
 * created by their own factories just before the call. Any native handle that comes back is
 * wrapped through the target type's factory, whose out flag decides whether the method releases
 * that handle itself, and GC.KeepAlive at the end of every call keeps finalizers from releasing
 * handles still in use. New wrappers come from the lazily built GroundModel2Factory, which also
 * offers Copy.
 */
using System;

namespace BradaTo.SDK
{
    public class GroundModel2
    {
        /// <summary>
        /// One factory for all GroundModel2 wrappers, created on the first read of Factory and not
        /// replaced afterwards.
        /// </summary>
        private static GroundModel2Factory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static GroundModel2Factory Factory
        {
            get
            {
                GroundModel2Factory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    // Rechecked under the write lock since another thread can create the factory
                    // after the unlocked read at the top; the lock is entered only while the field
                    // was seen as null.
                    if (factoryInstance == null)
                        factoryInstance = new GroundModel2Factory();
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        /// <summary>
        /// Handle to the native model, owned by this wrapper and released by the finalizer; zero
        /// means no model.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Internal, so wrappers are made from a native handle, in this file by
        /// GroundModel2Factory.CreateManaged; a zero handle trips the assertion.
        /// </summary>
        internal GroundModel2(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~GroundModel2()
        {
            // Releasing only a non-zero handle and then zeroing it means the release runs at most
            // once.
            if (IntPtr.Zero != instance)
            {
                Djinee.GroundModel2_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public UpdateContainer TryGenerate()
        {
            // Returns null when the native generation yields a zero handle, otherwise the
            // UpdateContainer wrapper supplied by its factory.
            IntPtr aimResult = Djinee.GroundModel2_TryGenerate(this.instance);
            UpdateContainer result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                // When resultIsOwn comes back true, this method releases the handle it just
                // received with UpdateContainer_Release; when false it leaves it alone. The same
                // rule holds for every factory-wrapped result in this class.
                result = UpdateContainer.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.UpdateContainer_Release(aimResult);
            }
            // Keeps this wrapper alive until after the native call so the finalizer cannot release
            // instance while native code is using it.
            GC.KeepAlive(this);
            return result;
        }

        public void GetBoreholeViews(out Array_BoreholeView aimViews)
        {
            // The array wrapper is created first and its handle passed by ref, so the native side
            // works on an array this wrapper already owns; the caller receives that same wrapper
            // through aimViews.
            aimViews = Array_BoreholeView.Factory.Get();
            IntPtr aimViews_native = aimViews.instance;
            Djinee.GroundModel2_GetBoreholeViews_Array_BoreholeView(this.instance, ref aimViews_native);
            GC.KeepAlive(this);

            // Keeps the array wrapper reachable through the native call, so its finalizer cannot
            // free the handle passed in.
            GC.KeepAlive(aimViews);
        }

        public BoreholeView TryGetBoreholeViewBy(AbstractBorehole borehole)
        {
            // A null borehole is passed as a zero handle; the result is null whenever the native
            // lookup gives zero.
            IntPtr aimBorehole_native = (borehole != null) ? borehole.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundModel2_TryGetBoreholeViewBy_AbstractBorehole(this.instance, aimBorehole_native);
            BoreholeView result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = BoreholeView.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.BoreholeView_Release(aimResult);
            }
            GC.KeepAlive(this);

            // KeepAlive is skipped for a null argument, since there is no wrapper to keep.
            if (borehole != null) GC.KeepAlive(borehole);
            return result;
        }

        public UpdateContainer AddBoreholeView(BoreholeView boreholeView)
        {
            // Add and Remove share one shape: the view's handle, or zero for null, goes to the
            // native call, and the UpdateContainer it returns, if any, is wrapped for the caller.
            IntPtr aimBoreholeView_native = (boreholeView != null) ? boreholeView.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundModel2_AddBoreholeView_BoreholeView(this.instance, aimBoreholeView_native);
            UpdateContainer result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = UpdateContainer.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.UpdateContainer_Release(aimResult);
            }
            GC.KeepAlive(this);

            if (boreholeView != null) GC.KeepAlive(boreholeView);
            return result;
        }

        public UpdateContainer RemoveBoreholeView(BoreholeView boreholeView)
        {
            IntPtr aimBoreholeView_native = (boreholeView != null) ? boreholeView.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundModel2_RemoveBoreholeView_BoreholeView(this.instance, aimBoreholeView_native);
            UpdateContainer result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = UpdateContainer.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.UpdateContainer_Release(aimResult);
            }
            GC.KeepAlive(this);

            if (boreholeView != null) GC.KeepAlive(boreholeView);
            return result;
        }

        public void GetGroundVolumes(out Array_GroundVolume2 aimVolumes)
        {
            // Like GetBoreholeViews, the volume array is created by its own factory before the
            // call and its handle passed by ref.
            aimVolumes = Array_GroundVolume2.Factory.Get();
            IntPtr aimVolumes_native = aimVolumes.instance;
            Djinee.GroundModel2_GetGroundVolumes_Array_GroundVolume2(this.instance, ref aimVolumes_native);
            GC.KeepAlive(this);

            GC.KeepAlive(aimVolumes);
        }

        public void GetGroundSurfaces(out Array_GroundSurface2 aimSurfaces)
        {
            // Surfaces follow the same pattern, using an Array_GroundSurface2 created just before
            // the call.
            aimSurfaces = Array_GroundSurface2.Factory.Get();
            IntPtr aimSurfaces_native = aimSurfaces.instance;
            Djinee.GroundModel2_GetGroundSurfaces_Array_GroundSurface2(this.instance, ref aimSurfaces_native);
            GC.KeepAlive(this);

            GC.KeepAlive(aimSurfaces);
        }

        public ObjectID GetObjectID()
        {
            IntPtr aimResult = Djinee.GroundModel2_GetObjectID(this.instance);
            // ObjectID is constructed directly from the handle, not through a factory, and this
            // method does not release the handle.
            ObjectID result = (System.IntPtr.Zero != aimResult) ? new ObjectID(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr aimResult = Djinee.GroundModel2_GetGuid(this.instance);
            // A zero handle gives a null Guid, so Guid here is a reference type of this SDK, not
            // System.Guid.
            Guid result = (System.IntPtr.Zero != aimResult) ? new Guid(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public bool CanImport()
        {
            bool result = Djinee.GroundModel2_CanImport(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            bool result = Djinee.GroundModel2_IsUpToDate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            bool result = Djinee.GroundModel2_TryUpdate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.GroundModel2_Invalidate(this.instance);
            GC.KeepAlive(this);
        }

        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager is passed on as a zero handle; the manager is kept alive only when
            // one was given.
            IntPtr aimManager_native = (manager != null) ? manager.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundModel2_TryGetBIMObject_BIMStorageManager(this.instance, aimManager_native);
            BIMObject result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = BIMObject.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.BIMObject_Release(aimResult);
            }
            GC.KeepAlive(this);

            if (manager != null) GC.KeepAlive(manager);
            return result;
        }

        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            IntPtr aimManager_native = (manager != null) ? manager.instance : System.IntPtr.Zero;
            // Differs from TryGetBIMObject only in the native entry point; the wrapping and null
            // rules are the same.
            IntPtr aimResult = Djinee.GroundModel2_GetOrCreateBIMObject_BIMStorageManager(this.instance, aimManager_native);
            BIMObject result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = BIMObject.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.BIMObject_Release(aimResult);
            }
            GC.KeepAlive(this);

            if (manager != null) GC.KeepAlive(manager);
            return result;
        }

        public void WriteBIMObject(BIMObject bimObject)
        {
            // A null bimObject is forwarded as a zero handle, and the method returns nothing to
            // report the outcome.
            IntPtr aimBimObject_native = (bimObject != null) ? bimObject.instance : System.IntPtr.Zero;
            Djinee.GroundModel2_WriteBIMObject_BIMObject(this.instance, aimBimObject_native);
            GC.KeepAlive(this);

            if (bimObject != null) GC.KeepAlive(bimObject);
        }

        public bool IsType_CompProperties()
        {
            bool result = Djinee.GroundModel2_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompProperties AsType_CompProperties()
        {
            // The AsType_ methods return null whenever the native side yields zero, so callers
            // test for null or call the matching IsType_ first.
            IntPtr aimResult = Djinee.GroundModel2_AsType_CompProperties(this.instance);
            CompProperties result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = CompProperties.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.CompProperties_Release(aimResult);
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_DomainObject()
        {
            bool result = Djinee.GroundModel2_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            IntPtr aimResult = Djinee.GroundModel2_AsType_DomainObject(this.instance);
            DomainObject result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = DomainObject.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.DomainObject_Release(aimResult);
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompUpdatable()
        {
            bool result = Djinee.GroundModel2_IsType_CompUpdatable(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr aimResult = Djinee.GroundModel2_AsType_CompUpdatable(this.instance);
            CompUpdatable result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = CompUpdatable.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.CompUpdatable_Release(aimResult);
            }
            GC.KeepAlive(this);
            return result;
        }
        public bool IsType_CompBIM()
        {
            bool result = Djinee.GroundModel2_IsType_CompBIM(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompBIM AsType_CompBIM()
        {
            IntPtr aimResult = Djinee.GroundModel2_AsType_CompBIM(this.instance);
            CompBIM result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = CompBIM.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.CompBIM_Release(aimResult);
            }
            GC.KeepAlive(this);
            return result;
        }
        public class GroundModel2Factory : DjineeFactory<GroundModel2>
        {
            /// <summary>
            /// Copy is called on the factory, not on an instance: id must not be null because its
            /// handle is read without a check, while rhs and updateContainer may be null and are
            /// then sent as zero.
            /// </summary>
            public GroundModel2 Copy(Guid id, GroundModel2 rhs, UpdateContainer updateContainer)
            {
                IntPtr aimId_native = id.instance;
                IntPtr aimRhs_native = (rhs != null) ? rhs.instance : System.IntPtr.Zero;
                IntPtr aimUpdateContainer_native = (updateContainer != null) ? updateContainer.instance : System.IntPtr.Zero;
                IntPtr aimResult = Djinee.GroundModel2_Factory_Copy_Guid_GroundModel2_UpdateContainer(aimId_native, aimRhs_native, aimUpdateContainer_native);
                GroundModel2 result;
                if (IntPtr.Zero == aimResult)
                {
                    result = null;
                }
                else
                {
                    bool resultIsOwn = false;
                    // The new model is wrapped through the shared GroundModel2 factory, which also
                    // decides through resultIsOwn whether this method releases the returned
                    // handle.
                    result = BradaTo.SDK.GroundModel2.Factory.Get(out resultIsOwn, aimResult);
                    if (resultIsOwn)
                        Djinee.GroundModel2_Release(aimResult);
                }
                // All three arguments stay reachable until after the native call, the optional
                // ones only when given.
                GC.KeepAlive(id);

                if (rhs != null) GC.KeepAlive(rhs);
                if (updateContainer != null) GC.KeepAlive(updateContainer);
                return result;
            }
            /// <summary>
            /// The only place in this file a GroundModel2 is constructed; the assertion rejects a
            /// zero handle.
            /// </summary>
            internal override GroundModel2 CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new GroundModel2(native);
            }
        }
    }
}
