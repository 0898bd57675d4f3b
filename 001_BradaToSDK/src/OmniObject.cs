/*
 * Wraps a native object that can be viewed as one of several component or domain types. Getters
 * wrap returned handles in new UString, ObjectID or Guid objects, or return null for a zero
 * handle. Each IsType_X asks native whether the object is of type X. The matching AsType_X fetches
 * that view as a handle and resolves it through X's own shared factory, dropping the duplicate
 * reference when an existing wrapper is returned. New objects come from OmniObjectFactory.Get,
 * which takes an id, a name, a type string and a geometry.
 */
using System;

namespace BradaTo.SDK
{
    public class OmniObject
    {
        public UString GetObjectType()

        {        
                
                
                var _result = Djinee.OmniObject_GetObjectType(instance);
                
                // Each call wraps the returned handle in a new UString, so two calls give two
                // distinct managed objects.
                var result = IntPtr.Zero != _result ? (new UString(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public ObjectID GetObjectID()

        {        
                
                
                var _result = Djinee.OmniObject_GetObjectID(instance);
                
                // Same pattern as GetObjectType, but producing an ObjectID. No factory lookup is
                // done, so no handle is released here.
                var result = IntPtr.Zero != _result ? (new ObjectID(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public Guid GetGuid()

        {        
                
                
                var _result = Djinee.OmniObject_GetGuid(instance);
                
                // Guid is built from a handle and can be null, so here it is a reference type of
                // this SDK, not System.Guid.
                var result = IntPtr.Zero != _result ? (new Guid(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        /// <summary>
        /// Only returns native's answer; no wrapper is created and no handle is released.
        /// </summary>
        public Boolean IsType_CompProperties()

        {        
                
                var _result = Djinee.OmniObject_IsType_CompProperties(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public CompProperties AsType_CompProperties()

        {        
                
                // The view handle is resolved through CompProperties.Factory, not this class's
                // factory, so a reused wrapper is one held for CompProperties.
                var _result = Djinee.OmniObject_AsType_CompProperties(instance);
                
                CompProperties result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports a reused existing wrapper.
                    result = CompProperties.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.CompProperties_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        public Boolean IsType_DomainObject()

        {        
                
                var _result = Djinee.OmniObject_IsType_DomainObject(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public DomainObject AsType_DomainObject()

        {        
                
                var _result = Djinee.OmniObject_AsType_DomainObject(instance);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // found is true when DomainObject's factory already holds a wrapper for this
                    // handle. That wrapper is returned and the surplus reference is released
                    // below.
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        public Boolean IsType_CompGeometry3DObject()

        {        
                
                var _result = Djinee.OmniObject_IsType_CompGeometry3DObject(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public CompGeometry3DObject AsType_CompGeometry3DObject()

        {        
                
                var _result = Djinee.OmniObject_AsType_CompGeometry3DObject(instance);
                
                CompGeometry3DObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // Release must use the function of the same type as the factory that resolved
                    // the handle, as each AsType method here does.
                    result = CompGeometry3DObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.CompGeometry3DObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        public Boolean IsType_CompShapeObject()

        {        
                
                var _result = Djinee.OmniObject_IsType_CompShapeObject(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        /// <summary>
        /// CompShapeObject view, resolved and released the same way as the other AsType methods; a
        /// zero handle gives null.
        /// </summary>
        public CompShapeObject AsType_CompShapeObject()

        {        
                
                var _result = Djinee.OmniObject_AsType_CompShapeObject(instance);
                
                CompShapeObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = CompShapeObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.CompShapeObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        

        /// <summary>
        /// Reads go through LazyFactory, so the factory is built on first use and shared by every
        /// caller.
        /// </summary>
        public static OmniObject.OmniObjectFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal OmniObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the handle this wrapper owns when it is collected; zeroing the field prevents a
        /// second release.
        /// </summary>
        ~OmniObject()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.OmniObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static OmniObject.OmniObjectFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The fast path reads without locking. Only the first callers contend for the write lock,
        /// and the inner test keeps a single factory.
        /// </summary>
        private static OmniObject.OmniObjectFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new OmniObjectFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        public class OmniObjectFactory : DjineeFactory<OmniObject>
        {
            public OmniObject Get (Guid id, UString name, UString objectType, ShapeGeometry geometry)

            {        
                
                // Every argument is read without a null check, so a null id, name, objectType or
                // geometry throws NullReferenceException before native is called.
                var _id = id.instance;
                
                var _name = name.instance;
                
                var _objectType = objectType.instance;
                
                var _geometry = geometry.instance;
                
                var _result = Djinee.OmniObject_Factory_Get_Guid_UString_UString_ShapeGeometry(_id, _name, _objectType, _geometry);
                
                OmniObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // found reports whether the factory already had a wrapper for this handle. Only
                    // then is the handle released.
                    result = Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.OmniObject_Release(_result);
                    }
                }
                // The argument wrappers stay alive until native has finished with their handles;
                // otherwise their finalizers could release those handles during the call.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                GC.KeepAlive(objectType);
                GC.KeepAlive(geometry);
                return result;
            }
            

            /// <summary>
            /// Overrides DjineeFactory to wrap a handle in a new OmniObject that owns it and
            /// finally releases it.
            /// </summary>
            internal override OmniObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new OmniObject(native);
            }

        }
    }
}
