/*
 * Wraps one native project and is the main query surface over its objects. Scalar getters (name,
 * Guid, EPSG code, origins, bounding box) wrap returned handles in new objects. The object tree,
 * the info database and every DomainObject lookup instead resolve handles through shared
 * factories, which may return an existing wrapper and then release the surplus handle. TryGet
 * methods return a single object or null. GetAll methods create a new Array_DomainObject, pass its
 * handle by reference to native to fill, and hand it out. Registration methods add DomainObjects
 * to, or remove them from, the native project.
 */
using System;

namespace BradaTo.SDK
{
    public class SDK_Project
    {
        public Guid GetGuid()

        {        
                
                
                var _result = Djinee.SDK_Project_GetGuid(instance);
                
                // Each call builds a new Guid wrapper from the returned handle, or returns null
                // when native gives zero.
                var result = IntPtr.Zero != _result ? (new Guid(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public UString GetName()

        {        
                
                
                // Returns a new UString wrapper on each call, or null for a zero handle.
                var _result = Djinee.SDK_Project_GetName(instance);
                
                var result = IntPtr.Zero != _result ? (new UString(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public BBox3D CreateBBox3D()

        {        
                
                
                // A new BBox3D wrapper is made on every call; nothing is cached on the managed
                // project.
                var _result = Djinee.SDK_Project_CreateBBox3D(instance);
                
                var result = IntPtr.Zero != _result ? (new BBox3D(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public SDK_ObjectTree GetObjectTree()

        {        
                
                
                var _result = Djinee.SDK_Project_GetObjectTree(instance);
                
                SDK_ObjectTree result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports a reused existing wrapper.
                    result = SDK_ObjectTree.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.SDK_ObjectTree_Release(_result);
                    }
                }
                // The project stays alive until the tree handle is resolved. The tree wrapper then
                // holds its own handle and is finalized independently.
                GC.KeepAlive(this);
                
                return result;
        }
        public SDK_InfoDB GetInfoDB()

        {        
                
                
                // SDK_InfoDB is resolved through its own factory, so repeated calls can return the
                // same wrapper; the surplus handle is then released with SDK_InfoDB_Release.
                var _result = Djinee.SDK_Project_GetInfoDB(instance);
                
                SDK_InfoDB result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = SDK_InfoDB.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.SDK_InfoDB_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        public Int32 GetEPSGCode()

        {        
                
                // Returned as a plain Int32, with no wrapper and no handle to release.
                var _result = Djinee.SDK_Project_GetEPSGCode(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        /// <summary>
        /// Both origin getters give a new PointD2 per call, or null for a zero handle. They mirror
        /// the two origin points passed to SDK_Module's load requests.
        /// </summary>
        public PointD2 GetProjectOrigin()

        {        
                
                var _result = Djinee.SDK_Project_GetProjectOrigin(instance);
                
                var result = IntPtr.Zero != _result ? (new PointD2(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        public PointD2 GetProjectOriginInLonLat()

        {        
                
                var _result = Djinee.SDK_Project_GetProjectOriginInLonLat(instance);
                
                var result = IntPtr.Zero != _result ? (new PointD2(_result)) : (null);
                
                GC.KeepAlive(this);
                
                return result;
        }
        /// <summary>
        /// A null aobject reaches native as a zero handle; no exception is thrown here.
        /// </summary>
        public Boolean IsVisible (DomainObject aobject)

        {        
                
                var _aobject = IntPtr.Zero;
                if(aobject != null)
                {
                    _aobject = aobject.instance;
                }
                
                // Returns native's visibility answer for the given object; no wrapper is created.
                var _result = Djinee.SDK_Project_IsVisible_DomainObject(instance, _aobject);
                
                
                GC.KeepAlive(this);
                if(aobject != null)
                {
                    GC.KeepAlive(aobject);
                }
                
                return _result;
        }
        /// <summary>
        /// Passes the object handle to native and returns nothing; IsRegistered is the shown way to
        /// see the outcome.
        /// </summary>
        public void TryRegisterObject (DomainObject newObject)

        {        
                
                var _newObject = IntPtr.Zero;
                if(newObject != null)
                {
                    _newObject = newObject.instance;
                }
                
                Djinee.SDK_Project_TryRegisterObject_DomainObject(instance, _newObject);
                
                
                GC.KeepAlive(this);
                if(newObject != null)
                {
                    GC.KeepAlive(newObject);
                }
                
        }
        /// <summary>
        /// The parameter keeps the name newObject, as in TryRegisterObject; null becomes a zero
        /// handle.
        /// </summary>
        public void TryUnregisterObject (DomainObject newObject)

        {        
                
                var _newObject = IntPtr.Zero;
                if(newObject != null)
                {
                    _newObject = newObject.instance;
                }
                
                Djinee.SDK_Project_TryUnregisterObject_DomainObject(instance, _newObject);
                
                
                // KeepAlive on newObject is skipped when it is null, since there is then no
                // wrapper to protect.
                GC.KeepAlive(this);
                if(newObject != null)
                {
                    GC.KeepAlive(newObject);
                }
                
        }
        /// <summary>
        /// Pairs with TryRegisterObject and TryUnregisterObject; passing null sends a zero handle.
        /// </summary>
        public Boolean IsRegistered (DomainObject aobject)

        {        
                
                var _aobject = IntPtr.Zero;
                if(aobject != null)
                {
                    _aobject = aobject.instance;
                }
                
                var _result = Djinee.SDK_Project_IsRegistered_DomainObject(instance, _aobject);
                
                
                GC.KeepAlive(this);
                if(aobject != null)
                {
                    GC.KeepAlive(aobject);
                }
                
                return _result;
        }
        /// <summary>
        /// instanceID must be non-null, because its handle is read directly.
        /// </summary>
        public DomainObject TryGetById (Guid instanceID)

        {        
                
                var _instanceID = instanceID.instance;
                
                var _result = Djinee.SDK_Project_TryGetById_Guid(instance, _instanceID);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports a reused existing wrapper.
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                // instanceID stays alive until native has finished reading its handle.
                GC.KeepAlive(this);
                GC.KeepAlive(instanceID);
                return result;
        }
        /// <summary>
        /// Same lookup shape as TryGetById, keyed by an ObjectID; objectID must be non-null because
        /// its handle is read directly.
        /// </summary>
        public DomainObject TryGetByObjectID (ObjectID objectID)

        {        
                
                var _objectID = objectID.instance;
                
                var _result = Djinee.SDK_Project_TryGetByObjectID_ObjectID(instance, _objectID);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                GC.KeepAlive(objectID);
                return result;
        }
        public DomainObject TryGetByName (UString name)

        {        
                
                var _name = name.instance;
                
                // Looks up by name and returns one object or null; name must be non-null.
                var _result = Djinee.SDK_Project_TryGetByName_UString(instance, _name);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                // Both the project and the name wrapper are kept alive until the lookup has
                // finished.
                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return result;
        }
        /// <summary>
        /// Returns a single object or null; GetAllByType collects matches into an array instead.
        /// </summary>
        public DomainObject TryGetByType (PredefinedObjectType objectType)

        {        
                
                // The enum is passed to native as its Int32 value, so native and managed numbering
                // of PredefinedObjectType must agree.
                var _objectType = (Int32)objectType;
                
                var _result = Djinee.SDK_Project_TryGetByType_PredefinedObjectType(instance, _objectType);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                // No KeepAlive is needed for objectType: it is a value copied into _objectType,
                // not a wrapper with a handle.
                GC.KeepAlive(this);
                
                return result;
        }
        /// <summary>
        /// Combines the name and type keys; name must be non-null.
        /// </summary>
        public DomainObject TryGetByNameAndType (UString name, PredefinedObjectType objectType)

        {        
                
                var _name = name.instance;
                
                var _objectType = (Int32)objectType;
                
                // Both keys go in one native call, with the type sent as its Int32 value.
                var _result = Djinee.SDK_Project_TryGetByNameAndType_UString_PredefinedObjectType(instance, _name, _objectType);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return result;
        }
        /// <summary>
        /// aimObjects is created here before native runs, so every call assigns a new array that
        /// native then fills. A second call does not add to the first call's array.
        /// </summary>
        public void GetAll (out Array_DomainObject aimObjects)

        {        
                
                
                aimObjects = Array_DomainObject.Factory.Get();
                
                var _aimObjects = aimObjects.instance;
                
                Djinee.SDK_Project_GetAll_Array_DomainObject(instance, ref _aimObjects);
                
                
                GC.KeepAlive(this);
                // Keeps the new array alive until native has filled it, since its finalizer would
                // otherwise release the handle.
                GC.KeepAlive(aimObjects);
                
        }
        /// <summary>
        /// Same as GetAll, filtered by name; name must be non-null.
        /// </summary>
        public void GetAllByName (out Array_DomainObject aimObjects, UString name)

        {        
                
                
                aimObjects = Array_DomainObject.Factory.Get();
                
                var _aimObjects = aimObjects.instance;
                
                var _name = name.instance;
                
                // The name handle follows the array handle in the call, and name is kept alive
                // below for the same reason as the array.
                Djinee.SDK_Project_GetAllByName_Array_DomainObject_UString(instance, ref _aimObjects, _name);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                GC.KeepAlive(name);
                
        }
        /// <summary>
        /// Filters by PredefinedObjectType, passed as its Int32 value as in TryGetByType.
        /// </summary>
        public void GetAllByType (out Array_DomainObject aimObjects, PredefinedObjectType objectType)

        {        
                
                
                aimObjects = Array_DomainObject.Factory.Get();
                
                var _aimObjects = aimObjects.instance;
                
                var _objectType = (Int32)objectType;
                
                Djinee.SDK_Project_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref _aimObjects, _objectType);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                
        }
        /// <summary>
        /// Filters by component type; PredefinedComponentType is likewise sent as an Int32.
        /// </summary>
        public void GetAllByComponent (out Array_DomainObject aimObjects, PredefinedComponentType componentType)

        {        
                
                
                aimObjects = Array_DomainObject.Factory.Get();
                
                var _aimObjects = aimObjects.instance;
                
                var _componentType = (Int32)componentType;
                
                Djinee.SDK_Project_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref _aimObjects, _componentType);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                
        }
        /// <summary>
        /// Asks native whether the project offers an ObjectProvider view; AsType_ObjectProvider
        /// fetches that view through ObjectProvider's factory.
        /// </summary>
        public Boolean IsType_ObjectProvider()

        {        
                
                var _result = Djinee.SDK_Project_IsType_ObjectProvider(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public ObjectProvider AsType_ObjectProvider()

        {        
                
                // A zero handle gives null. Otherwise the view wrapper may be one shared with
                // earlier calls through the factory.
                var _result = Djinee.SDK_Project_AsType_ObjectProvider(instance);
                
                ObjectProvider result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = ObjectProvider.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.ObjectProvider_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        /// <summary>
        /// Only returns native's answer; nothing is wrapped or released.
        /// </summary>
        public Boolean IsType_ObjectContainer()

        {        
                
                var _result = Djinee.SDK_Project_IsType_ObjectContainer(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        /// <summary>
        /// Same pattern for the ObjectContainer view, released with ObjectContainer_Release when a
        /// wrapper is reused.
        /// </summary>
        public ObjectContainer AsType_ObjectContainer()

        {        
                
                var _result = Djinee.SDK_Project_AsType_ObjectContainer(instance);
                
                ObjectContainer result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // found means ObjectContainer's factory already held a wrapper for this
                    // handle. That wrapper is returned and the extra handle is released.
                    result = ObjectContainer.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.ObjectContainer_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        

        /// <summary>
        /// Shared project factory, created on first read by LazyFactory.
        /// </summary>
        public static SDK_Project.SDK_ProjectFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal SDK_Project(IntPtr native)
        {
            // A handle passed here is owned by the new wrapper; the assert rejects a zero handle.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the project handle this wrapper owns when it is collected; zeroing the field
        /// keeps it from being released twice.
        /// </summary>
        ~SDK_Project()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.SDK_Project_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static SDK_Project.SDK_ProjectFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The unlocked first read is the fast path; the locked second test keeps a single factory
        /// when first callers race.
        /// </summary>
        private static SDK_Project.SDK_ProjectFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new SDK_ProjectFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        /// <summary>
        /// Offers no creation method; projects are obtained through SDK_Module.GetProjectAt, which
        /// resolves handles via Get.
        /// </summary>
        public class SDK_ProjectFactory : DjineeFactory<SDK_Project>
        {
            

            /// <summary>
            /// Wraps a handle in a new SDK_Project that owns it.
            /// </summary>
            internal override SDK_Project CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SDK_Project(native);
            }

        }
    }
}
