/*
 * Wraps one native project object that carries text fields and a three-part reference number, and
 * can be viewed as related native types. Setters and getters pass scalar values or UString handles
 * straight to Djinee entry points and keep the wrappers alive during each call. IsType_ checks
 * report whether a conversion applies. AsType_ conversions return null for a zero handle, or the
 * shared wrapper for that handle from the target type's factory. The nested factory only supplies
 * CreateManaged, so DA_Object wrappers come from lookups made elsewhere, such as
 * DAProjekt.GetObjectAt.
 */
namespace BradaTo.SDK {
    using System;
    using Diagnostics = System.Diagnostics;

    public class DA_Object {

        #region Members

        /// <summary>
        /// Native handle owned by this wrapper and released once by the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        #endregion

        #region Constructor / destructor

        /// <summary>
        /// Our internal constructor
        /// </summary>
        ///
        internal DA_Object(IntPtr native) {
            // Precondition shared with every wrapper here: only non-zero handles are wrapped.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Our destructor
        /// </summary>
        ///
        ~DA_Object() {
            // Releases the owned reference exactly once; later finalizer runs see zero and skip.
            if (IntPtr.Zero != this.instance) {
                Djinee.DA_Object_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion

        #region Methods

        public void TrySetLVOZ(UString _oz) {
            // _oz must be non-null; any native outcome is discarded because the method returns
            // void.
            IntPtr oz_1 = _oz.instance;
            Djinee.DA_Object_TrySetLVOZ_UString(this.instance, oz_1);
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public void TrySetD11OZ(UString _oz) {
            IntPtr oz_1 = _oz.instance;
            Djinee.DA_Object_TrySetD11OZ_UString(this.instance, oz_1);
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public UString GetD11OZ() {
            // Returns a fresh UString wrapper per call around the returned handle, or null when
            // that handle is zero.
            IntPtr res_native = Djinee.DA_Object_GetD11OZ(this.instance);
            UString res__ = (IntPtr.Zero != res_native) ? new UString(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public void SetReferenceNrBlattNr(UInt32 blattNr) {
            // The reference number is set in three independent parts: BlattNr, Zeile and Index.
            Djinee.DA_Object_SetReferenceNrBlattNr_UInt32(this.instance, blattNr);
            GC.KeepAlive(this);
        }
        public void SetReferenceNrZeile(Char zeile) {
            // The managed Char is passed to the native side as a wide character.
            Djinee.DA_Object_SetReferenceNrZeile_WChar(this.instance, zeile);
            GC.KeepAlive(this);
        }
        public void SetReferenceNrIndex(UInt32 index) {
            Djinee.DA_Object_SetReferenceNrIndex_UInt32(this.instance, index);
            GC.KeepAlive(this);
        }
        public UInt32 GetReferenceNrBlattNr() {
            // The getters return the three reference-number parts separately, matching the three
            // setters.
            UInt32 res = Djinee.DA_Object_GetReferenceNrBlattNr(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public Char GetReferenceNrZeile() {
            Char res = Djinee.DA_Object_GetReferenceNrZeile(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public UInt32 GetReferenceNrIndex() {
            UInt32 res = Djinee.DA_Object_GetReferenceNrIndex(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public ObjectID GetObjectID() {
            // New ObjectID wrapper per call; a zero handle yields null.
            IntPtr res_native = Djinee.DA_Object_GetObjectID(this.instance);
            ObjectID res__ = (IntPtr.Zero != res_native) ? new ObjectID(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Guid GetGuid() {
            IntPtr res_native = Djinee.DA_Object_GetGuid(this.instance);
            // Returns a new SDK Guid wrapper, not System.Guid, or null for a zero handle.
            Guid res__ = (IntPtr.Zero != res_native) ? new Guid(res_native) : null;
            GC.KeepAlive(this);
            return res__;
        }
        public Boolean IsType_CompProperties() {
            Boolean res = Djinee.DA_Object_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr native = Djinee.DA_Object_AsType_CompProperties(this.instance);
            CompProperties res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Conversion goes through CompProperties' shared factory, so repeated calls return
                // the same wrapper for the same native handle.
                res = CompProperties.Factory.Get(out found, native);
                if (found) {
                    Djinee.CompProperties_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_DomainObject() {
            Boolean res = Djinee.DA_Object_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr native = Djinee.DA_Object_AsType_DomainObject(this.instance);
            DomainObject res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Same pattern for DomainObject: a zero handle gives null, and an already known
                // handle gives its existing wrapper.
                res = DomainObject.Factory.Get(out found, native);
                if (found) {
                    Djinee.DomainObject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_DA_Object() {
            Boolean res = Djinee.DA_Object_IsType_DA_Object(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public BradaTo.SDK.DA_Object AsType_DA_Object() {
            IntPtr native = Djinee.DA_Object_AsType_DA_Object(this.instance);
            BradaTo.SDK.DA_Object res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // Uses this type's own shared factory, so the result is whichever DA_Object
                // wrapper is registered for the returned handle.
                res = BradaTo.SDK.DA_Object.Factory.Get(out found, native);
                if (found) {
                    Djinee.DA_Object_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_DA_Comment() {
            Boolean res = Djinee.DA_Object_IsType_DA_Comment(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public DA_Comment AsType_DA_Comment() {
            IntPtr native = Djinee.DA_Object_AsType_DA_Comment(this.instance);
            DA_Comment res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // DA_Comment view; any surplus native reference is released when its wrapper
                // already existed.
                res = DA_Comment.Factory.Get(out found, native);
                if (found) {
                    Djinee.DA_Comment_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }
        public Boolean IsType_DA_Formula() {
            Boolean res = Djinee.DA_Object_IsType_DA_Formula(this.instance);
            GC.KeepAlive(this);
            return res;
        }
        public DA_Formula AsType_DA_Formula() {
            IntPtr native = Djinee.DA_Object_AsType_DA_Formula(this.instance);
            DA_Formula res;
            if (IntPtr.Zero == native) {
                res = null;
            } else {
                Boolean found = false;
                // DA_Formula view following the same null-or-shared-wrapper rule.
                res = DA_Formula.Factory.Get(out found, native);
                if (found) {
                    Djinee.DA_Formula_Release(native);
                }
            }
            GC.KeepAlive(this);
            return res;
        }

        #endregion

        #region Nested type: DA_ObjectFactory

        /// <summary>
        /// Special factory class that will help with the actual instantiation.
        /// </summary>
        ///
        public class DA_ObjectFactory : DjineeFactory<DA_Object> {

            #region Methods

            /// <summary>
            /// Our overridable hook called by our superclass, if needed
            /// </summary>
            ///
            internal override DA_Object CreateManaged(IntPtr native) {
                // Wraps a handle the base factory has not yet mapped; the new wrapper owns one
                // reference.
                ILog.Assert(IntPtr.Zero != native);
                return new DA_Object(native);
            }

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Single factory shared by every DA_Object lookup, including those in DAProjekt.
        /// </summary>
        private static DA_ObjectFactory factoryInstance = null;

        /// <summary>
        /// Our internal sync primitive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The factory exposed by this type.
        /// </summary>
        ///
        public static DA_Object.DA_ObjectFactory Factory {
            get {
                // Lock-free read on the fast path; creation happens once under the write lock
                // after a re-check.
                DA_Object.DA_ObjectFactory res = factoryInstance;
                if (null == res) {
                    locker.EnterWriteLock();
                    if (null == DA_Object.factoryInstance) {
                        DA_Object.factoryInstance = new DA_Object.DA_ObjectFactory();
                    }
                    res = DA_Object.factoryInstance;
                    locker.ExitWriteLock();
                }

                return res;
            }
        }

        #endregion
    }
}
