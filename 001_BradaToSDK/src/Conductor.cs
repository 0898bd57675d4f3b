/*
 * Wraps a native conductor object in a managed class, where each method passes the held handle in
 * instance to a Djinee native call and turns any handle it gets back into a managed object, or
 * into null when the handle is zero. Reference types such as ConductorType, ConductorAnchor and
 * BIMObject are built through their singleton Factory, and a mustRelease flag from that factory
 * tells the caller to release the returned handle at once. Geometry, ObjectID and Guid results are
 * built directly from the handle. A conductor holds anchors that can be inserted, counted, read
 * and removed by index. IsType_/AsType_ pairs test for and convert to component types, and the
 * finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {

    public class Conductor
    {
        public ConductorType GetConductorType()
        {
            // A zero result means there is no type to return, and the method then returns null
            // without going to the factory.
            nint returnNative = Djinee.Conductor_GetConductorType(instance);

            ConductorType returnValue = null;
            if (nint.Zero != returnNative)
            {
                // The shared factory wraps the handle, and when it sets mustRelease this method
                // releases returnNative itself before returning.
                returnValue = ConductorType.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.ConductorType_Release(returnNative);
                }
            }
            // Keeps this reachable up to here, so the finalizer cannot release instance while the
            // native call above still uses it.
            GC.KeepAlive(this);
            return returnValue;
        }
        public Geometry3D GetGeometry()
        {
            nint returnNative = Djinee.Conductor_GetGeometry(instance);

            // Geometry is wrapped with its constructor instead of a factory, so there is no
            // mustRelease step here, and zero becomes null.
            var returnValue = nint.Zero != returnNative ? new Geometry3D(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public void InsertAnchor(int index, ConductorAnchor conductor)
        {
            // A null anchor reaches native code as a zero handle, and index is passed on unchanged
            // because no range check is made here.
            nint conductorNative = conductor != null ? conductor.instance : nint.Zero;
            Djinee.Conductor_InsertAnchor_IndexT_ConductorAnchor(instance, index, conductorNative);

            GC.KeepAlive(this);
            // The argument must stay alive as well, because only its raw handle went into native
            // code, and its own finalizer could otherwise release it during the call.
            GC.KeepAlive(conductor);
        }
        public int GetNumAnchors()
        {
            int returnNative = Djinee.Conductor_GetNumAnchors(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public ConductorAnchor GetAnchorAt(int index)
        {
            nint returnNative = Djinee.Conductor_GetAnchorAt_IndexT(instance, index);

            ConductorAnchor returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = ConductorAnchor.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.ConductorAnchor_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public void RemoveAnchor(ConductorAnchor anchor)
        {
            nint anchorNative = anchor != null ? anchor.instance : nint.Zero;
            Djinee.Conductor_RemoveAnchor_ConductorAnchor(instance, anchorNative);

            GC.KeepAlive(this);
            GC.KeepAlive(anchor);
        }
        public ObjectID GetObjectID()
        {
            nint returnNative = Djinee.Conductor_GetObjectID(instance);

            var returnValue = nint.Zero != returnNative ? new ObjectID(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public Guid GetGuid()
        {
            nint returnNative = Djinee.Conductor_GetGuid(instance);

            var returnValue = nint.Zero != returnNative ? new Guid(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// TryGetBIMObject and GetOrCreateBIMObject differ only in the native entry they call, and
        /// both send a null manager as a zero handle and return null on a zero result.
        /// </summary>
        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            nint managerNative = manager != null ? manager.instance : nint.Zero;
            nint returnNative = Djinee.Conductor_TryGetBIMObject_BIMStorageManager(instance, managerNative);

            BIMObject returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = BIMObject.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.BIMObject_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(manager);
            return returnValue;
        }
        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            nint managerNative = manager != null ? manager.instance : nint.Zero;
            nint returnNative = Djinee.Conductor_GetOrCreateBIMObject_BIMStorageManager(instance, managerNative);

            BIMObject returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = BIMObject.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.BIMObject_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(manager);
            return returnValue;
        }
        /// <summary>
        /// Hands the object's handle to native code, and bimObject is kept alive until the call has
        /// returned.
        /// </summary>
        public void WriteBIMObject(BIMObject bimObject)
        {
            nint bimObjectNative = bimObject != null ? bimObject.instance : nint.Zero;
            Djinee.Conductor_WriteBIMObject_BIMObject(instance, bimObjectNative);

            GC.KeepAlive(this);
            GC.KeepAlive(bimObject);
        }
        /// <summary>
        /// The test and the conversion are separate native calls, and AsType_ returns null whenever
        /// native code gives back a zero handle.
        /// </summary>
        public bool IsType_CompProperties()
        {
            bool returnNative = Djinee.Conductor_IsType_CompProperties(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public CompProperties AsType_CompProperties()
        {
            nint returnNative = Djinee.Conductor_AsType_CompProperties(instance);

            CompProperties returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = CompProperties.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.CompProperties_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_DomainObject()
        {
            bool returnNative = Djinee.Conductor_IsType_DomainObject(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public DomainObject AsType_DomainObject()
        {
            nint returnNative = Djinee.Conductor_AsType_DomainObject(instance);

            DomainObject returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = DomainObject.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.DomainObject_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_CompBIM()
        {
            bool returnNative = Djinee.Conductor_IsType_CompBIM(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public CompBIM AsType_CompBIM()
        {
            nint returnNative = Djinee.Conductor_AsType_CompBIM(instance);

            CompBIM returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = CompBIM.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.CompBIM_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_CompPropertyChanged()
        {
            bool returnNative = Djinee.Conductor_IsType_CompPropertyChanged(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public CompPropertyChanged AsType_CompPropertyChanged()
        {
            nint returnNative = Djinee.Conductor_AsType_CompPropertyChanged(instance);

            CompPropertyChanged returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = CompPropertyChanged.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.CompPropertyChanged_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Creates the factory lazily. CompareExchange with null as both values never changes the
        /// field and serves as a fenced read, and only a caller that sees null takes the write lock
        /// and checks again. Two threads that race on first use therefore both return the single
        /// stored instance.
        /// </summary>
        public static ConductorFactory Factory
        {
            get
            {
                var result = Interlocked.CompareExchange(ref factoryInstance, null, null);
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                    {
                        factoryInstance = new ConductorFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        private static ConductorFactory factoryInstance = null;
        /// <summary>
        /// Used only by the Factory getter, in write mode, to serialize the first creation of the
        /// factory.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ConductorFactory : DjineeFactory<Conductor>
        {
            /// <summary>
            /// Looks up a conductor by id. Because id is read without a null check, a null id
            /// throws before any native call.
            /// </summary>
            public Conductor Get(Guid id)
            {
                nint idNative = id.instance;
                nint returnNative = Djinee.Conductor_Factory_Get_Guid(idNative);

                Conductor returnValue = null;
                if (nint.Zero != returnNative)
                {
                    // Goes through the singleton's base Get like every other wrapper in this
                    // class, so the mustRelease handling is the same here.
                    returnValue = Conductor.Factory.Get(out bool mustRelease, returnNative);
                    if (mustRelease)
                    {
                        Djinee.Conductor_Release(returnNative);
                    }
                }
                GC.KeepAlive(id);
                return returnValue;
            }
            /// <summary>
            /// Supplies DjineeFactory&lt;Conductor&gt; with a way to wrap a handle. It requires a
            /// non-zero handle and always constructs a new Conductor.
            /// </summary>
            internal override Conductor CreateManaged(nint native)
            {
                ILog.Assert(nint.Zero != native);
                return new Conductor(native);
            }
        }

        /// <summary>
        /// The native handle this wrapper holds, which is zero only after the finalizer has
        /// released it.
        /// </summary>
        internal nint instance = nint.Zero;

        internal Conductor(nint native)
        {
            ILog.Assert(nint.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The only release of instance shown for this class, after which the field is set to zero
        /// to mark the wrapper as released.
        /// </summary>
        ~Conductor()
        {
            if (nint.Zero != instance) {
                Djinee.Conductor_Release(instance);
                instance = nint.Zero;
            }
        }
    }
}
