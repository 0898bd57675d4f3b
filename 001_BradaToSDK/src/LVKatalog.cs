/*
 * Wraps a native LVKatalog object, and its members pass the handle in instance to Djinee calls:
 * the Bezeichnung and Schluessel accessors, the identity getters, and the type checks and casts.
 * String, ObjectID and Guid results get a fresh wrapper on every call. CompProperties and
 * DomainObject casts go through those types' factories instead. New LVKatalog wrappers come only
 * through the shared LVKatalogFactory behind Factory. Its Get creates a native object from an id
 * and three strings, then routes the pointer through the inherited lookup. The finalizer releases
 * the native handle.
 */
using System;

namespace BradaTo.SDK
{
    public class LVKatalog
    {
        #region Methods.
        public UString GetBezeichnung()
        {
            var retVal = Djinee.LVKatalog_GetBezeichnung(this.instance);
            // A zero pointer maps to null; any other pointer gets a new UString wrapper, so two
            // calls never return the same managed object.
            UString managed_retVal = IntPtr.Zero != retVal ? new UString(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }
        
        public void SetBezeichnung(UString value)
        {
            // value is dereferenced without a check, so a null argument throws
            // NullReferenceException before the native call.
            var param_value = value.instance;
            Djinee.LVKatalog_SetBezeichnung_UString(this.instance, param_value);
            GC.KeepAlive(this);
            // Keeps value's wrapper alive until native code has used its handle, so that wrapper's
            // finalizer cannot free the handle first.
            GC.KeepAlive(value);
        }

        public UString GetSchluessel()
        {
            var retVal = Djinee.LVKatalog_GetSchluessel(this.instance);
            // Each call builds a new UString around the returned pointer, or returns null for a
            // zero pointer.
            UString managed_retVal = IntPtr.Zero != retVal ? new UString(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }
        
        public void SetSchluessel(UString value)
        {
            // A null value throws NullReferenceException here, before native code is reached.
            var param_value = value.instance;
            Djinee.LVKatalog_SetSchluessel_UString(this.instance, param_value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public ObjectID GetObjectID()
        {
            var retVal = Djinee.LVKatalog_GetObjectID(this.instance);
            // Returns null for a zero pointer and otherwise a new ObjectID wrapper on every call.
            ObjectID managed_retVal = IntPtr.Zero != retVal ? new ObjectID(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public Guid GetGuid()
        {
            var retVal = Djinee.LVKatalog_GetGuid(this.instance);
            // A zero pointer yields null; any other pointer gets a new Guid wrapper.
            Guid managed_retVal = IntPtr.Zero != retVal ? new Guid(retVal) : null;
            GC.KeepAlive(this);
            return (managed_retVal);
        }

        public bool IsType_CompProperties()
        {
            var retVal = Djinee.LVKatalog_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return (retVal);
        }

        public CompProperties AsType_CompProperties()
        {
            // A zero pointer from native code makes this cast return null.
            var retVal = Djinee.LVKatalog_AsType_CompProperties(this.instance);
            CompProperties managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
                // The factory either returns the cached wrapper for retVal or builds a new one;
                // found tells which.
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
            var retVal = Djinee.LVKatalog_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return (retVal);
        }

        public DomainObject AsType_DomainObject()
        {
            // A zero pointer gives null. Otherwise the pointer is released after the factory call
            // only if found is set.
            var retVal = Djinee.LVKatalog_AsType_DomainObject(this.instance);
            DomainObject managed_retVal;
            if (IntPtr.Zero == retVal)
                managed_retVal = null;
            else
            {
                var found = false;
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
        public static LVKatalogFactory Factory
        {
            get
            {
                // The fast path reads the field without the lock. Only when it is null is the
                // write lock taken and the field checked again, so concurrent first calls end up
                // sharing one factory.
                LVKatalogFactory result = factoryInstance;
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                        factoryInstance = new LVKatalogFactory();
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }

                return (result);
            }
        }

        private static LVKatalogFactory factoryInstance = null;
        /// <summary>
        /// Used only to guard the first creation of factoryInstance in the Factory getter.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        #endregion

        /// <summary>
        /// Native handle owned by this wrapper. It is set once in the constructor and zeroed after
        /// the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only singleton queries create new instances!
        internal LVKatalog(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~LVKatalog()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.LVKatalog_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public class LVKatalogFactory : DjineeFactory<LVKatalog>
        {
            public LVKatalog Get(
                Guid id
                , UString name
                , UString bezeichnung
                , UString schluessel
            )
            {
                // Each argument is dereferenced, so any null argument throws
                // NullReferenceException before the native call.
                var param_id = id.instance;
                var param_name = name.instance;
                var param_bezeichnung = bezeichnung.instance;
                var param_schluessel = schluessel.instance;
                var retVal = Djinee.LVKatalog_Factory_Get_Guid_UString_UString_UString(param_id, param_name, param_bezeichnung, param_schluessel);
                LVKatalog managed_retVal;
                if (IntPtr.Zero == retVal)
                    managed_retVal = null;
                else
                {
                    var found = false;
                    // Factory is the outer static property, so this calls the base DjineeFactory
                    // Get(out bool, IntPtr) on the same singleton.
                    managed_retVal = Factory.Get(out found, retVal);
                    // Protect customly managed instance from deletion by GC: This is 
                    // necessary in case of transfer native -> managed memory management!
                    if (found)
                        Djinee.LVKatalog_Release(retVal);
                }

                // The four argument wrappers stay reachable until after the native call and
                // lookup, so their finalizers cannot free handles still in use.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                GC.KeepAlive(bezeichnung);
                GC.KeepAlive(schluessel);
                return (managed_retVal);
            }

            /// <summary>
            /// Gives the base DjineeFactory a way to construct a wrapper despite the internal
            /// constructor; a zero pointer trips the assert.
            /// </summary>
            internal override LVKatalog CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new LVKatalog(native);
            }
        }
    }
}
