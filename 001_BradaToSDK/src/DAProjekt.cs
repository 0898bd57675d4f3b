/*
 * Wraps a native project that holds an ordered list of DA_Object entries addressed by index or by
 * Guid. List methods add, insert before or after an id, delete, clear and read objects. Status
 * methods report file change, import ability and up-to-date state, and can trigger formula solving
 * or an update. IsType_/AsType_ pairs check and convert the project to related native types.
 * Objects and converted views come back through the shared factories, so a native handle keeps a
 * single managed wrapper. Projects are obtained from DAProjektFactory.Get with an id and a name.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class DAProjekt {

        #region Members

        /// <summary>
        /// Native handle owned by this wrapper; it stays non-zero until the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal DAProjekt(IntPtr native) {
            // A zero handle would fail this assertion; the factory paths filter zero before
            // reaching it.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~DAProjekt() {
            // Single release of the owned native reference, guarded by zeroing the handle
            // afterwards.
            if (IntPtr.Zero != this.instance) {
                Djinee.DAProjekt_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public void AddObject(DA_Object aobject) {
            // A null object is forwarded as a zero handle.
            IntPtr aobject_1 = (null != aobject) ? aobject.instance : IntPtr.Zero;
            Djinee.DAProjekt_AddObject_DA_Object(this.instance, aobject_1);
            GC.KeepAlive(this);
            if (null != aobject) {
                GC.KeepAlive(aobject);
            }
        }
        public void AddObjects(Array_DA_Object _objects) {
            // _objects is dereferenced directly and must be non-null.
            IntPtr _objects_1 = _objects.instance;
            Djinee.DAProjekt_AddObjects_Array_DA_Object(this.instance, _objects_1);
            GC.KeepAlive(this);
            GC.KeepAlive(_objects);
        }
        public Boolean TryInsertObjectAfter(Guid id, DA_Object objectToAdd) {
            // Guid here is the SDK wrapper type with a native handle rather than System.Guid; id
            // must be non-null while objectToAdd may be null, and the native success flag is
            // returned.
            IntPtr id_1 = id.instance;
            IntPtr objectToAdd_1 = (null != objectToAdd) ? objectToAdd.instance : IntPtr.Zero;
            Boolean res = Djinee.DAProjekt_TryInsertObjectAfter_Guid_DA_Object(this.instance, id_1, objectToAdd_1);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != objectToAdd) {
                GC.KeepAlive(objectToAdd);
            }
            return res;
        }
        public Boolean TryInsertObjectBefore(Guid id, DA_Object objectToAdd) {
            IntPtr id_1 = id.instance;
            IntPtr objectToAdd_1 = (null != objectToAdd) ? objectToAdd.instance : IntPtr.Zero;
            // Mirrors TryInsertObjectAfter with the same argument rules, calling the native
            // insert-before entry point.
            Boolean res = Djinee.DAProjekt_TryInsertObjectBefore_Guid_DA_Object(this.instance, id_1, objectToAdd_1);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != objectToAdd) {
                GC.KeepAlive(objectToAdd);
            }
            return res;
        }
        public void ClearObjects() {
            Djinee.DAProjekt_ClearObjects(this.instance);
            GC.KeepAlive(this);
        }
        public Boolean TryDeleteObject(Guid id) {
            IntPtr id_1 = id.instance;
            // Returns the native result of deleting the object with that id; id must be non-null.
            Boolean res = Djinee.DAProjekt_TryDeleteObject_Guid(this.instance, id_1);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return res;
        }
        public DA_Object GetObjectAt(Int32 index) {
            // A zero handle for the index yields null; otherwise the shared DA_Object wrapper for
            // that handle is returned.
            IntPtr native = Djinee.DAProjekt_GetObjectAt_IndexT(this.instance, index);
            DA_Object res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                res = DA_Object.Factory.Get(out found, native);
                if (found) {
                    Djinee.DA_Object_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Int32 GetNumObjects() {
            Int32 res = Djinee.DAProjekt_GetNumObjects(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public Array_DA_Object GetAllObjects() {
            // Builds a new Array_DA_Object wrapper directly around the returned handle, so each
            // call yields a distinct wrapper that owns its own reference.
            IntPtr res_native = Djinee.DAProjekt_GetAllObjects(this.instance);
            Array_DA_Object res__ = (IntPtr.Zero != res_native) ? new Array_DA_Object(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Boolean WasFileChanged() {
            Boolean res = Djinee.DAProjekt_WasFileChanged(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public void Clear() {
            Djinee.DAProjekt_Clear(this.instance);
            GC.KeepAlive(this);
        }
        public Boolean TrySolveAllFormulas() {
            Boolean res = Djinee.DAProjekt_TrySolveAllFormulas(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public ObjectID GetObjectID() {
            // Constructs a new ObjectID wrapper per call instead of using a factory lookup; a zero
            // handle gives null.
            IntPtr res_native = Djinee.DAProjekt_GetObjectID(this.instance);
            ObjectID res__ = (IntPtr.Zero != res_native) ? new ObjectID(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Guid GetGuid() {
            // Returns a new SDK Guid wrapper around the native handle, or null when the handle is
            // zero.
            IntPtr res_native = Djinee.DAProjekt_GetGuid(this.instance);
            Guid res__ = (IntPtr.Zero != res_native) ? new Guid(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Boolean CanImport() {
            Boolean res = Djinee.DAProjekt_CanImport(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsUpToDate() {
            Boolean res = Djinee.DAProjekt_IsUpToDate(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public Boolean TryUpdate() {
            // Returns the native success flag; IsUpToDate reports the state separately.
            Boolean res = Djinee.DAProjekt_TryUpdate(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public void Invalidate() {
            Djinee.DAProjekt_Invalidate(this.instance);
            GC.KeepAlive(this);
        }
        public Boolean IsType_CompProperties() {
            // Pairs with AsType_CompProperties; the AsType_ call returns null when the native side
            // yields a zero handle.
            Boolean res = Djinee.DAProjekt_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr native = Djinee.DAProjekt_AsType_CompProperties(this.instance);
            CompProperties res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Reuses the shared wrapper for this handle and releases the surplus reference
                // when an existing one was reused.
                res = CompProperties.Factory.Get(out found, native);
                if (found) {
                    Djinee.CompProperties_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_DomainObject() {
            Boolean res = Djinee.DAProjekt_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public DomainObject AsType_DomainObject() {
            // Converts through DomainObject's shared factory, releasing the surplus reference when
            // a wrapper already exists.
            IntPtr native = Djinee.DAProjekt_AsType_DomainObject(this.instance);
            DomainObject res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                res = DomainObject.Factory.Get(out found, native);
                if (found) {
                    Djinee.DomainObject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_CompUpdatable() {
            Boolean res = Djinee.DAProjekt_IsType_CompUpdatable(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public CompUpdatable AsType_CompUpdatable() {
            // Same conversion pattern for CompUpdatable: a zero handle gives null, and an existing
            // wrapper is reused.
            IntPtr native = Djinee.DAProjekt_AsType_CompUpdatable(this.instance);
            CompUpdatable res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                res = CompUpdatable.Factory.Get(out found, native);
                if (found) {
                    Djinee.CompUpdatable_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }

        #endregion

        #region Nested type: DAProjektFactory

        /// <summary>
        /// Special factory class that will help with the actual instantiation.
        /// </summary>
        ///
        public class DAProjektFactory : DjineeFactory<DAProjekt> {

            #region Methods

            /// <summary>
            /// Both id and name are dereferenced directly and must be non-null; a zero native
            /// result gives null.
            /// </summary>
            public DAProjekt Get(Guid id, UString name) {
                IntPtr id_1 = id.instance;
                IntPtr name_1 = name.instance;
                IntPtr native = Djinee.DAProjekt_Factory_Get_Guid_UString(id_1, name_1);
                DAProjekt res;
                if (IntPtr.Zero == native) {
                    res = null;
                } else {
                    Boolean found = false;
                    // Looks up through the shared DAProjekt.Factory so one native project maps to
                    // one wrapper.
                    res = DAProjekt.Factory.Get(out found, native);
                    if (found) {
                        Djinee.DAProjekt_Release(native);
                    }
                }
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return res;
            }

            /// <summary>
            /// Our overridable hook called by our superclass, if needed
            /// </summary>
            ///
            internal override DAProjekt CreateManaged(IntPtr native) {
                // Wraps a handle that has no managed wrapper yet; the new wrapper owns one native
                // reference.
                ILog.Assert(IntPtr.Zero != native);
                return new DAProjekt(native);
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Cached factory shared by all DAProjekt lookups, created on first access to Factory.
        /// </summary>
        private static DAProjektFactory factoryInstance = null;

        /// <summary>
        /// Our internal sync primitive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The factory exposed by this type.
        /// </summary>
        ///
        public static DAProjekt.DAProjektFactory Factory {
            get {
                // Takes the lock only while the cache is empty, then re-checks so that only one
                // factory is ever stored.
                DAProjekt.DAProjektFactory res = factoryInstance;
                if (null == res) {
                    locker.EnterWriteLock();
                    if (null == DAProjekt.factoryInstance) {
                        DAProjekt.factoryInstance = new DAProjekt.DAProjektFactory();
                    }
                    res = DAProjekt.factoryInstance;
                    locker.ExitWriteLock();
                }

                return res;
            }
        }

        #endregion
    }
}
