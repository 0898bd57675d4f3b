/*
 * Wraps a native LVOZGlied object, and its members pass the handle in instance to Djinee calls:
 * Typ, Bezeichnung and Laenge accessors, identity getters, and type checks and casts. Typ,
 * Bezeichnung, ObjectID and Guid results get a fresh wrapper on every call. CompProperties and
 * DomainObject casts go through those types' factories instead, and the returned pointer is
 * released only when that factory reports found. New LVOZGlied wrappers come only through the
 * shared LVOZGliedFactory behind Factory. Its Get creates a native object from an id, two strings
 * and a length, then routes the pointer through the inherited lookup. The finalizer releases the
 * native handle.
 */
using System;

namespace BradaTo.SDK
{
    public class LVOZGlied
    {
        #region Methods.
        public UString GetTyp()
        {
            var retVal = Djinee.LVOZGlied_GetTyp(this.instance);
            // A zero pointer maps to null; otherwise a new UString wrapper is built on each call.
            UString managed_retVal = IntPtr.Zero != retVal ? new UString(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }
        
        public void SetTyp(UString value)
        {
            // value is dereferenced without a null check, so a null argument throws
            // NullReferenceException before the native call.
            var param_value = value.instance;
            Djinee.LVOZGlied_SetTyp_UString(this.instance, param_value);
            GC.KeepAlive(this);
            // Keeps value's wrapper reachable until native code has read its handle, so that
            // wrapper's finalizer cannot release it early.
            GC.KeepAlive(value);
        }

        public UString GetBezeichnung()
        {
            var retVal = Djinee.LVOZGlied_GetBezeichnung(this.instance);
            // Every call returns a new UString around the native pointer, or null when the pointer
            // is zero.
            UString managed_retVal = IntPtr.Zero != retVal ? new UString(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }
        
        public void SetBezeichnung(UString value)
        {
            // A null value throws NullReferenceException here, before native code is reached.
            var param_value = value.instance;
            Djinee.LVOZGlied_SetBezeichnung_UString(this.instance, param_value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public int GetLaenge()
        {
            var retVal = Djinee.LVOZGlied_GetLaenge(this.instance);
            GC.KeepAlive(this);
            return (retVal);
        }
        
        public void SetLaenge(int value)
        {
            // Laenge travels by value as an Int32, so only this needs to be kept alive.
            Djinee.LVOZGlied_SetLaenge_Int32(this.instance, value);
            GC.KeepAlive(this);
        }

        public ObjectID GetObjectID()
        {
            var retVal = Djinee.LVOZGlied_GetObjectID(this.instance);
            // Returns null for a zero pointer and otherwise a new ObjectID wrapper each time.
            ObjectID managed_retVal = IntPtr.Zero != retVal ? new ObjectID(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public Guid GetGuid()
        {
            var retVal = Djinee.LVOZGlied_GetGuid(this.instance);
            // A zero pointer yields null; any other pointer gets a new Guid wrapper.
            Guid managed_retVal = IntPtr.Zero != retVal ? new Guid(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public bool IsType_CompProperties()
        {
            var retVal = Djinee.LVOZGlied_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return (retVal);
        }

        public CompProperties AsType_CompProperties()
        {
            // A zero pointer from native code makes this cast return null.
            var retVal = Djinee.LVOZGlied_AsType_CompProperties(this.instance);
            CompProperties managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // A new wrapper takes ownership of retVal, otherwise the extra native reference is
                // released so only the wrapper holds it.
                managed_retVal = CompProperties.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.CompProperties_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public bool IsType_DomainObject()
        {
            var retVal = Djinee.LVOZGlied_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return (retVal);
        }

        public DomainObject AsType_DomainObject()
        {
            // A zero pointer gives null instead of a DomainObject wrapper.
            var retVal = Djinee.LVOZGlied_AsType_DomainObject(this.instance);
            DomainObject managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // Same ownership handoff as in AsType_CompProperties: the release is done only for
                // a reused existing wrapper.
                managed_retVal = DomainObject.Factory.Get(out found, retVal);
                // Protect customly managed instance from deletion by GC: This is 
                // necessary in case of transfer native -> managed memory management!
                if (found)
                    Djinee.DomainObject_Release(retVal);
            }

            GC.KeepAlive(this);
            return (managed_retVal);
        }

        #endregion

        #region Singleton.
        public static LVOZGliedFactory Factory
        {
            get
            {
                // Lock-free fast path. Only when the field is null is the write lock taken and the
                // field rechecked, so racing first callers still share one factory.
                LVOZGliedFactory result = factoryInstance;
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                        factoryInstance = new LVOZGliedFactory();
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }

                return (result);
            }
        }

        private static LVOZGliedFactory factoryInstance = null;
        /// <summary>
        /// Guards only the first creation of factoryInstance in the Factory getter.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is assigned in the constructor and zeroed after
        /// the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only singleton queries create new instances!
        internal LVOZGlied(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~LVOZGlied()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.LVOZGlied_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public class LVOZGliedFactory : DjineeFactory<LVOZGlied>
        {
            public LVOZGlied Get(
                Guid id
                , UString typ
                , UString bezeichnung
                , int laenge
            )
            {
                // id, typ and bezeichnung are dereferenced, so any of them being null throws
                // NullReferenceException before native code runs.
                var param_id = id.instance;
                var param_typ = typ.instance;
                var param_bezeichnung = bezeichnung.instance;
                var retVal = Djinee.LVOZGlied_Factory_Get_Guid_UString_UString_Int32(param_id, param_typ, param_bezeichnung, laenge);
                LVOZGlied managed_retVal;
                if (IntPtr.Zero == retVal)
                    managed_retVal = null;
                else
                {
                    var found = false;
                    // Factory is the outer static property, so this calls the base DjineeFactory
                    // Get(out bool, IntPtr) on this same singleton.
                    managed_retVal = Factory.Get(out found, retVal);
                    // Protect customly managed instance from deletion by GC: This is 
                    // necessary in case of transfer native -> managed memory management!
                    if (found)
                        Djinee.LVOZGlied_Release(retVal);
                }

                // laenge is passed by value, so only the three wrapper arguments need to stay
                // reachable past the native call.
                GC.KeepAlive(id);
                GC.KeepAlive(typ);
                GC.KeepAlive(bezeichnung);
                return (managed_retVal);
            }

            /// <summary>
            /// Lets the base DjineeFactory construct a wrapper despite the internal constructor; a
            /// zero pointer trips the assert.
            /// </summary>
            internal override LVOZGlied CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new LVOZGlied(native);
            }
        }
    }
}
