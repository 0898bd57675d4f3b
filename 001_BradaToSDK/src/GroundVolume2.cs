/*
 * Wraps one native ground volume behind the handle in instance and forwards each public call to a
 * Djinee entry point keyed on that handle. Results that come back as native handles are wrapped
 * through the target type's factory, with zero becoming null, and the factory's out flag decides
 * whether the method releases the handle itself. The volume can return a GroundModel2 through
 * TryGetGroundModel, its identity, its update state, its BIM object and views on component
 * interfaces, among them CompMeshObject. GC.KeepAlive at the end of each call and a finalizer that
 * releases the handle once tie the native object's life to this wrapper.
 */
using System;

namespace BradaTo.SDK
{
    public class GroundVolume2
    {
        /// <summary>
        /// A single factory shared by every GroundVolume2 wrapper; it is assigned only while null,
        /// under the lock below.
        /// </summary>
        private static GroundVolume2Factory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static GroundVolume2Factory Factory
        {
            get
            {
                GroundVolume2Factory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    // The second null check inside the write lock covers a thread that created the
                    // factory after this one's unlocked read.
                    if (factoryInstance == null)
                        factoryInstance = new GroundVolume2Factory();
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        /// <summary>
        /// Native handle this wrapper owns; zero means none. The finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal GroundVolume2(IntPtr native)
        {
            // A zero handle is rejected by assertion; the handle is stored as given.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~GroundVolume2()
        {
            // Zeroing after the release makes it happen at most once for this wrapper.
            if (IntPtr.Zero != instance)
            {
                Djinee.GroundVolume2_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public GroundModel2 TryGetGroundModel()
        {
            // Null when the native side returns a zero handle, meaning there is no model to give
            // back.
            IntPtr aimResult = Djinee.GroundVolume2_TryGetGroundModel(this.instance);
            GroundModel2 result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                // The GroundModel2 factory supplies the wrapper and sets resultIsOwn; only when it
                // is true does this method release the handle with GroundModel2_Release.
                result = GroundModel2.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.GroundModel2_Release(aimResult);
            }
            // Keeps this wrapper alive until after the native call, so the finalizer cannot
            // release instance while it is in use.
            GC.KeepAlive(this);
            return result;
        }

        public ObjectID GetObjectID()
        {
            IntPtr aimResult = Djinee.GroundVolume2_GetObjectID(this.instance);
            // Built directly with new instead of through a factory, and no release happens here.
            ObjectID result = (System.IntPtr.Zero != aimResult) ? new ObjectID(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr aimResult = Djinee.GroundVolume2_GetGuid(this.instance);
            // Zero gives null, so this Guid is a reference type of the SDK rather than
            // System.Guid.
            Guid result = (System.IntPtr.Zero != aimResult) ? new Guid(aimResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public bool CanImport()
        {
            bool result = Djinee.GroundVolume2_CanImport(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            bool result = Djinee.GroundVolume2_IsUpToDate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            bool result = Djinee.GroundVolume2_TryUpdate(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.GroundVolume2_Invalidate(this.instance);
            GC.KeepAlive(this);
        }

        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager becomes a zero handle and is then not kept alive; otherwise it stays
            // reachable until after the call.
            IntPtr aimManager_native = (manager != null) ? manager.instance : System.IntPtr.Zero;
            IntPtr aimResult = Djinee.GroundVolume2_TryGetBIMObject_BIMStorageManager(this.instance, aimManager_native);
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
            // Same flow as TryGetBIMObject apart from the native entry point.
            IntPtr aimResult = Djinee.GroundVolume2_GetOrCreateBIMObject_BIMStorageManager(this.instance, aimManager_native);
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
            // A null bimObject is forwarded as a zero handle.
            IntPtr aimBimObject_native = (bimObject != null) ? bimObject.instance : System.IntPtr.Zero;
            Djinee.GroundVolume2_WriteBIMObject_BIMObject(this.instance, aimBimObject_native);
            GC.KeepAlive(this);

            if (bimObject != null) GC.KeepAlive(bimObject);
        }

        public bool IsType_CompProperties()
        {
            bool result = Djinee.GroundVolume2_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompProperties AsType_CompProperties()
        {
            // Each AsType_ method gives null when the native side returns zero, so test the result
            // or call the matching IsType_ first.
            IntPtr aimResult = Djinee.GroundVolume2_AsType_CompProperties(this.instance);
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
            bool result = Djinee.GroundVolume2_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            IntPtr aimResult = Djinee.GroundVolume2_AsType_DomainObject(this.instance);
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
            bool result = Djinee.GroundVolume2_IsType_CompUpdatable(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompUpdatable AsType_CompUpdatable()
        {
            IntPtr aimResult = Djinee.GroundVolume2_AsType_CompUpdatable(this.instance);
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
            bool result = Djinee.GroundVolume2_IsType_CompBIM(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompBIM AsType_CompBIM()
        {
            IntPtr aimResult = Djinee.GroundVolume2_AsType_CompBIM(this.instance);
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
        public bool IsType_CompMeshObject()
        {
            bool result = Djinee.GroundVolume2_IsType_CompMeshObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompMeshObject AsType_CompMeshObject()
        {
            // CompMeshObject follows the same null and release rules as the other AsType_ methods.
            IntPtr aimResult = Djinee.GroundVolume2_AsType_CompMeshObject(this.instance);
            CompMeshObject result;
            if (IntPtr.Zero == aimResult)
            {
                result = null;
            }
            else
            {
                bool resultIsOwn = false;
                result = CompMeshObject.Factory.Get(out resultIsOwn, aimResult);
                if (resultIsOwn)
                    Djinee.CompMeshObject_Release(aimResult);
            }
            GC.KeepAlive(this);
            return result;
        }
        public class GroundVolume2Factory : DjineeFactory<GroundVolume2>
        {
            /// <summary>
            /// CreateManaged is the only place in this file that constructs a GroundVolume2; it
            /// asserts a non-zero handle first.
            /// </summary>
            internal override GroundVolume2 CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new GroundVolume2(native);
            }
        }
    }
}
