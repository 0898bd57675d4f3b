/*
 * Wraps one native ground-layer object behind the IntPtr handle in instance and forwards every
 * public call to a matching Djinee entry point, passing that handle first. Native handles that
 * come back are turned into managed wrappers through the target type's factory, with null standing
 * for a zero handle, and each call ends with GC.KeepAlive so the finalizer cannot release the
 * handle mid-call. New GroundLayer2 wrappers come from a single GroundLayer2Factory, built lazily
 * under a static lock, through CreateManaged. The finalizer releases the handle once and clears
 * it.
 */
using System;

namespace BradaTo.SDK
{
    public class GroundLayer2
    {
        /// <summary>
        /// Shared by all GroundLayer2 instances; stays null until Factory is first read, and is
        /// only ever assigned while still null.
        /// </summary>
        private static GroundLayer2Factory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static GroundLayer2Factory Factory
        {
            get
            {
                // The fast path reads the field without taking the lock, so once the factory
                // exists no lock is entered.
                GroundLayer2Factory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    // Checked again under the write lock because another thread may have created
                    // the factory between the unlocked read and EnterWriteLock; without this a
                    // second factory could be built.
                    if (factoryInstance == null)
                        factoryInstance = new GroundLayer2Factory();
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper; zero means none. Methods hand it to Djinee without
        /// checking it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Stores the handle as given, and a zero handle trips the assertion; from here the
        /// finalizer is responsible for releasing it.
        /// </summary>
        internal GroundLayer2(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~GroundLayer2()
        {
            // The zero check and the reset make the release happen at most once for this object.
            if (IntPtr.Zero != instance)
            {
                Djinee.GroundLayer2_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public BoreholeView TryGetBoreholeView()
        {
            // A zero handle from the native side means there is no borehole view, and the method
            // returns null.
            IntPtr aimResult = Djinee.GroundLayer2_TryGetBoreholeView(this.instance);
            BoreholeView result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                // The factory supplies the managed wrapper and reports through resultIsOwn whether
                // this method must release the handle it just received; when false the handle is
                // left untouched.
                result = BoreholeView.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.BoreholeView_Release(aimResult);
            }
            // Keeps this wrapper reachable until the native call has returned; otherwise the
            // finalizer could run during the call and release instance while native code still
            // uses it.
            GC.KeepAlive(this);
            return result;
        }

        public bool TryCreateGeometry(out Color4 aimColor, out Mesh aimMesh)
        {
            // The colour wrapper is created before the call and its handle passed by ref, so the
            // native side works on an object this wrapper already owns; the mesh handle starts at
            // zero and is only wrapped if the call sets it.
            aimColor = Color4.Factory.Get();
            IntPtr aimX_native = aimColor.instance;
            IntPtr aimY_native = System.IntPtr.Zero;
            bool aimResult = Djinee.GroundLayer2_TryCreateGeometry_Color4_Mesh(this.instance, ref aimX_native, ref aimY_native);
            GC.KeepAlive(this);

            // Holds the colour wrapper alive across the call so its own finalizer cannot release
            // the handle passed in aimX_native.
            GC.KeepAlive(aimColor);
            // The mesh is decided by the handle alone, not by the returned bool: false with a
            // non-zero handle still yields a mesh, and true with zero yields null.
            if (IntPtr.Zero == aimY_native)
            {
                aimMesh = null;
            }
            else
            {
                bool aimYIsOwn = false;
                aimMesh = Mesh.Factory.Get(out aimYIsOwn, aimY_native);
                if (aimYIsOwn)
                    Djinee.Mesh_Release(aimY_native);
            }
            return aimResult;
        }

        public ObjectID GetObjectID()
        {
            IntPtr aimResult = Djinee.GroundLayer2_GetObjectID(this.instance);
            // ObjectID is built directly with new rather than through a factory, and no release
            // happens here, unlike the factory-wrapped results.
            ObjectID result = (System.IntPtr.Zero != aimResult) ? new ObjectID(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr aimResult = Djinee.GroundLayer2_GetGuid(this.instance);
            // Guid here can be null, so it is a reference type from this SDK rather than
            // System.Guid; zero from the native side gives null.
            Guid result = (System.IntPtr.Zero != aimResult) ? new Guid(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public bool CanImport()
        {
            bool result = Djinee.GroundLayer2_CanImport(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            bool result = Djinee.GroundLayer2_IsUpToDate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            bool result = Djinee.GroundLayer2_TryUpdate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.GroundLayer2_Invalidate(this.instance);
            GC.KeepAlive(this);
        }

        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager is passed as a zero handle, leaving the native side to decide what
            // that means; the manager is only kept alive when one was given.
            IntPtr aimManager_native = (manager != null) ? manager.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundLayer2_TryGetBIMObject_BIMStorageManager(this.instance, aimManager_native);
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
            // Same wrapping as TryGetBIMObject; the only difference on this side is the native
            // entry point, and a zero result still comes back as null.
            IntPtr aimResult = Djinee.GroundLayer2_GetOrCreateBIMObject_BIMStorageManager(this.instance, aimManager_native);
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
            // A null bimObject is sent as a zero handle, and the method reports nothing back to
            // the caller.
            IntPtr aimBimObject_native = (bimObject != null) ? bimObject.instance : System.IntPtr.Zero;
            Djinee.GroundLayer2_WriteBIMObject_BIMObject(this.instance, aimBimObject_native);
            GC.KeepAlive(this);

            if (bimObject != null) GC.KeepAlive(bimObject);
        }

        public bool IsType_CompProperties()
        {
            bool result = Djinee.GroundLayer2_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Each AsType_ call returns null when the native side yields zero, so pairing it with the
        /// matching IsType_ check or testing the result for null avoids a null dereference.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            IntPtr aimResult = Djinee.GroundLayer2_AsType_CompProperties(this.instance);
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
            bool result = Djinee.GroundLayer2_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            IntPtr aimResult = Djinee.GroundLayer2_AsType_DomainObject(this.instance);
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
            bool result = Djinee.GroundLayer2_IsType_CompUpdatable(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr aimResult = Djinee.GroundLayer2_AsType_CompUpdatable(this.instance);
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
            bool result = Djinee.GroundLayer2_IsType_CompBIM(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompBIM AsType_CompBIM()
        {
            IntPtr aimResult = Djinee.GroundLayer2_AsType_CompBIM(this.instance);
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
        public class GroundLayer2Factory : DjineeFactory<GroundLayer2>
        {
            /// <summary>
            /// CreateManaged is the only place in this file that constructs a GroundLayer2, and it
            /// asserts the handle is non-zero before doing so.
            /// </summary>
            internal override GroundLayer2 CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new GroundLayer2(native);
            }
        }
    }
}
