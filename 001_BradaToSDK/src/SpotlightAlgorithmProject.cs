/*
 * Wraps a native spotlight algorithm project handle using the same calling pattern as
 * InventoryProject. Instance methods forward their handles and int-cast enums to Djinee, then call
 * GC.KeepAlive so the finalizer cannot release a handle mid-call. A zero returned handle becomes
 * null, the name becomes a new UString, and other handles become wrappers from the target type's
 * factory. The returned handle is released when that factory reports it found an existing wrapper.
 * Unlike InventoryProject there is no geo system accessor, and the factory's only creation call is
 * a parameterless Get.
 */
namespace BradaTo.SDK {
    using System;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The internal constructor leaves Factory as the route by which code outside this assembly
    /// obtains a project.
    /// </summary>
    public class SpotlightAlgorithmProject
    {
        
        /// <summary>
        /// Returns a fresh UString per call around the native handle, never via a factory and
        /// without releasing it here; null on a zero handle.
        /// </summary>
        public UString GetName()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_GetName(this.instance);
            
            UString ret_2;
            if ((IntPtr.Zero != ret))
            {
                ret_2 = new UString(ret);
            } else
            {
                ret_2 = null;
            }
            // Holds this reachable until native code returns; otherwise the wrapper could be
            // collected once instance was read, and the finalizer could release the handle during
            // the call.
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// A null name throws when its instance field is read, before native code runs.
        /// </summary>
        public void SetName(UString name)
        {
            IntPtr mengeName = name.instance;
            Djinee.SpotlightAlgorithmProject_SetName_UString(this.instance, mengeName);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
        }
        
        /// <summary>
        /// null becomes a zero handle and is still forwarded. No result is returned, so
        /// IsRegistered is the shown way to check afterwards.
        /// </summary>
        public void TryRegisterObject(DomainObject newObject)
        {
            IntPtr thenewObject = (newObject == null) ? IntPtr.Zero : newObject.instance;
            Djinee.SpotlightAlgorithmProject_TryRegisterObject_DomainObject(this.instance, thenewObject);
            GC.KeepAlive(this);
            if ((newObject != null))
            {
                GC.KeepAlive(newObject);
            }
        }
        
        /// <summary>
        /// Same null handling as TryRegisterObject, and likewise returns nothing.
        /// </summary>
        public void TryUnregisterObject(DomainObject newObject)
        {
            IntPtr thenewObject = (newObject == null) ? IntPtr.Zero : newObject.instance;
            Djinee.SpotlightAlgorithmProject_TryUnregisterObject_DomainObject(this.instance, thenewObject);
            GC.KeepAlive(this);
            if ((newObject != null))
            {
                GC.KeepAlive(newObject);
            }
        }
        
        /// <summary>
        /// Forwards the native flag; a null aobject is sent as zero rather than throwing.
        /// </summary>
        public bool IsRegistered(DomainObject aobject)
        {
            IntPtr dieobject = (aobject == null) ? IntPtr.Zero : aobject.instance;
            bool ret = Djinee.SpotlightAlgorithmProject_IsRegistered_DomainObject(this.instance, dieobject);
            GC.KeepAlive(this);
            if ((aobject != null))
            {
                GC.KeepAlive(aobject);
            }
            return ret;
        }
        
        /// <summary>
        /// instanceID must be non-null. A zero result handle gives null; otherwise the result is a
        /// wrapper from DomainObject.Factory.
        /// </summary>
        public DomainObject TryGetById(Guid instanceID)
        {
            IntPtr dieinstanceID = instanceID.instance;
            IntPtr ret = Djinee.SpotlightAlgorithmProject_TryGetById_Guid(this.instance, dieinstanceID);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                // A found wrapper already exists, so the duplicate handle from this lookup is
                // released; when not found, the handle is left for the new wrapper.
                if ((found == true))
                {
                    Djinee.DomainObject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(instanceID);
            return ret_2;
        }
        
        /// <summary>
        /// Lookup by ObjectID; a null objectID throws before native code is reached.
        /// </summary>
        public DomainObject TryGetByObjectID(ObjectID objectID)
        {
            IntPtr dieobjectID = objectID.instance;
            IntPtr ret = Djinee.SpotlightAlgorithmProject_TryGetByObjectID_ObjectID(this.instance, dieobjectID);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.DomainObject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
            return ret_2;
        }
        
        /// <summary>
        /// Lookup by name; null throws, and name is kept alive until the call returns.
        /// </summary>
        public DomainObject TryGetByName(UString name)
        {
            IntPtr dermengeName = name.instance;
            IntPtr ret = Djinee.SpotlightAlgorithmProject_TryGetByName_UString(this.instance, dermengeName);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.DomainObject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return ret_2;
        }
        
        /// <summary>
        /// objectType reaches native code as its raw int, including values that are not declared
        /// members. Only this needs KeepAlive because the enum is a value.
        /// </summary>
        public DomainObject TryGetByType(PredefinedObjectType objectType)
        {
            int dieobjectType = ((int)(objectType));
            IntPtr ret = Djinee.SpotlightAlgorithmProject_TryGetByType_PredefinedObjectType(this.instance, dieobjectType);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.DomainObject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Both filters go to one native call; name must be non-null, and objectType is sent as an
        /// int.
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
        {
            IntPtr dermengeName = name.instance;
            int dieobjectType = ((int)(objectType));
            IntPtr ret = Djinee.SpotlightAlgorithmProject_TryGetByNameAndType_UString_PredefinedObjectType(this.instance, dermengeName, dieobjectType);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.DomainObject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return ret_2;
        }

        /// <summary>
        /// Releases the handle at finalization and zeroes instance so a repeat run does nothing.
        /// The zero check also covers a wrapper holding no handle.
        /// </summary>
        ~SpotlightAlgorithmProject()
        {
            if ((IntPtr.Zero != this.instance))
            {
                Djinee.SpotlightAlgorithmProject_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// aimObjects is assigned an array from Array_DomainObject.Factory.Get() before native code
        /// receives its handle by ref. Results therefore never land in an array the caller held
        /// before the call.
        /// </summary>
        public void GetAll(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            Djinee.SpotlightAlgorithmProject_GetAll_Array_DomainObject(this.instance, ref mengeAimObjects);
            GC.KeepAlive(this);
            // Keeps the output array reachable until native code is finished with its handle.
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// GetAll with a name filter; name must be non-null and is kept alive through the call.
        /// </summary>
        public void GetAllByName(out Array_DomainObject aimObjects, UString name)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            IntPtr dermengeName = name.instance;
            Djinee.SpotlightAlgorithmProject_GetAllByName_Array_DomainObject_UString(this.instance, ref mengeAimObjects, dermengeName);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(name);
        }
        
        /// <summary>
        /// GetAll restricted to one object type, sent as an int.
        /// </summary>
        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            int dieobjectType = ((int)(objectType));
            Djinee.SpotlightAlgorithmProject_GetAllByType_Array_DomainObject_PredefinedObjectType(this.instance, ref mengeAimObjects, dieobjectType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// GetAll restricted by component type rather than object type, cast to int the same way.
        /// </summary>
        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            int diecomponentType = ((int)(componentType));
            Djinee.SpotlightAlgorithmProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(this.instance, ref mengeAimObjects, diecomponentType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// Returns the ObjectTree wrapper via ObjectTree.Factory, or null on a zero handle.
        /// </summary>
        public ObjectTree GetObjectTree()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_GetObjectTree(this.instance);
            
            ObjectTree ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = ObjectTree.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.ObjectTree_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Native check for placing childID under parentID, with no null handling for either ID.
        /// ObjectTree_Drop returns nothing, so this is where an answer can be had beforehand.
        /// </summary>
        public bool ObjectTree_CanDrop(ObjectID parentID, ObjectID childID)
        {
            IntPtr dieparentID = parentID.instance;
            IntPtr diechildID = childID.instance;
            bool ret = Djinee.SpotlightAlgorithmProject_ObjectTree_CanDrop_ObjectID_ObjectID(this.instance, dieparentID, diechildID);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
            return ret;
        }
        
        /// <summary>
        /// No result is returned; both IDs are dereferenced, so neither may be null.
        /// </summary>
        public void ObjectTree_Drop(ObjectID parentID, ObjectID childID)
        {
            IntPtr dieparentID = parentID.instance;
            IntPtr diechildID = childID.instance;
            Djinee.SpotlightAlgorithmProject_ObjectTree_Drop_ObjectID_ObjectID(this.instance, dieparentID, diechildID);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
        }
        
        /// <summary>
        /// Arguments are two children, childID first and childBeforeID second, not a parent and a
        /// child; both must be non-null.
        /// </summary>
        public void ObjectTree_DropBefore(ObjectID childID, ObjectID childBeforeID)
        {
            IntPtr diechildID = childID.instance;
            IntPtr diechildBeforeID = childBeforeID.instance;
            Djinee.SpotlightAlgorithmProject_ObjectTree_DropBefore_ObjectID_ObjectID(this.instance, diechildID, diechildBeforeID);
            GC.KeepAlive(this);
            GC.KeepAlive(childID);
            GC.KeepAlive(childBeforeID);
        }
        
        /// <summary>
        /// Type test that pairs with AsType_ObjectProvider.
        /// </summary>
        public bool IsType_ObjectProvider()
        {
            bool ret = Djinee.SpotlightAlgorithmProject_IsType_ObjectProvider(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// A zero handle from native code gives null, so a null check on the result can stand in
        /// for IsType_ObjectProvider.
        /// </summary>
        public ObjectProvider AsType_ObjectProvider()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_AsType_ObjectProvider(this.instance);
            
            ObjectProvider ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = ObjectProvider.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.ObjectProvider_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Type test for ObjectContainer, paired with AsType_ObjectContainer.
        /// </summary>
        public bool IsType_ObjectContainer()
        {
            bool ret = Djinee.SpotlightAlgorithmProject_IsType_ObjectContainer(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Wraps through ObjectContainer.Factory and releases with ObjectContainer_Release when an
        /// existing wrapper is found; null on zero.
        /// </summary>
        public ObjectContainer AsType_ObjectContainer()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_AsType_ObjectContainer(this.instance);
            
            ObjectContainer ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = ObjectContainer.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.ObjectContainer_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Type test for BaseProject, paired with AsType_BaseProject.
        /// </summary>
        public bool IsType_BaseProject()
        {
            bool ret = Djinee.SpotlightAlgorithmProject_IsType_BaseProject(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a BaseProject wrapper; null when native code returns zero.
        /// </summary>
        public BaseProject AsType_BaseProject()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_AsType_BaseProject(this.instance);
            
            BaseProject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = BaseProject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.BaseProject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Type test for CompObjectTree, paired with AsType_CompObjectTree.
        /// </summary>
        public bool IsType_CompObjectTree()
        {
            bool ret = Djinee.SpotlightAlgorithmProject_IsType_CompObjectTree(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a CompObjectTree, a separate type from the ObjectTree of GetObjectTree; null
        /// on zero.
        /// </summary>
        public CompObjectTree AsType_CompObjectTree()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_AsType_CompObjectTree(this.instance);
            
            CompObjectTree ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = CompObjectTree.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.CompObjectTree_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Type test for BaseTreeProject, paired with AsType_BaseTreeProject.
        /// </summary>
        public bool IsType_BaseTreeProject()
        {
            bool ret = Djinee.SpotlightAlgorithmProject_IsType_BaseTreeProject(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a BaseTreeProject wrapper; null when native code returns zero.
        /// </summary>
        public BaseTreeProject AsType_BaseTreeProject()
        {
            IntPtr ret = Djinee.SpotlightAlgorithmProject_AsType_BaseTreeProject(this.instance);
            
            BaseTreeProject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = BaseTreeProject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.BaseTreeProject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }

        /// <summary>
        /// Shared factory, null until Factory is first read.
        /// </summary>
        private static SpotlightAlgorithmProject.SpotlightAlgorithmProjectFactory factoryInstance = null;
        
        /// <summary>
        /// Only its write lock is used, to serialize creation of factoryInstance.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        
        /// <summary>
        /// Once the factory is set, the unlocked read returns it at once. On null, the getter takes
        /// the write lock and checks again, so threads racing on the first call share one factory
        /// rather than each keeping their own.
        /// </summary>
        public static SpotlightAlgorithmProject.SpotlightAlgorithmProjectFactory Factory
        {
            get
            {
                SpotlightAlgorithmProject.SpotlightAlgorithmProjectFactory retVal = factoryInstance;
                
                if (((retVal == null) 
                            == true))
                {
                    locker.EnterWriteLock();
                    
                    // Recheck, since another thread may have created the factory while this one
                    // waited for the lock.
                    if (((factoryInstance == null) 
                                == true))
                    {
                        factoryInstance = new SpotlightAlgorithmProject.SpotlightAlgorithmProjectFactory();
                    }
                    retVal = factoryInstance;
                    locker.ExitWriteLock();
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Native handle owned by this wrapper; read by every forwarding call and reset to zero
        /// after the finalizer releases it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        
        /// <summary>
        /// Takes over native without a native call, so the caller must not release that handle
        /// afterwards; the finalizer does.
        /// </summary>
        internal SpotlightAlgorithmProject(IntPtr native)
        {
            ILog.Assert((native != IntPtr.Zero));
            this.instance = native;
        }
        
        /// <summary>
        /// Creates native spotlight algorithm projects and maps handles to wrappers via the
        /// DjineeFactory base.
        /// </summary>
        public class SpotlightAlgorithmProjectFactory : DjineeFactory<SpotlightAlgorithmProject>
        {
            /// <summary>
            /// Returns null when native code returns zero. Otherwise the handle goes through the
            /// shared SpotlightAlgorithmProject.Factory, not this instance, so a separately
            /// constructed factory still uses the shared lookup.
            /// </summary>
            public SpotlightAlgorithmProject Get()
            {
                IntPtr ret = Djinee.SpotlightAlgorithmProject_Factory_Get();
                SpotlightAlgorithmProject ret_2;
                
                if ((IntPtr.Zero != ret))
                {
                    bool found = false;
                    ret_2 = SpotlightAlgorithmProject.Factory.Get(out found, ret);
                    
                    if ((found == true))
                    {
                        // An existing wrapper was found, so this handle is released instead of
                        // kept.
                        Djinee.SpotlightAlgorithmProject_Release(ret);
                    }
                } else
                {
                    ret_2 = null;
                }
                return ret_2;
            }

            /// <summary>
            /// Wraps native in a new object whose finalizer will release it.
            /// </summary>
            internal override SpotlightAlgorithmProject CreateManaged(IntPtr native)
            {
                ILog.Assert((native != IntPtr.Zero));
                return new SpotlightAlgorithmProject(native);
            }

            /// <summary>
            /// Public, so extra factories can exist beside the shared one held by Factory.
            /// </summary>
            public SpotlightAlgorithmProjectFactory()
            {
            }
        }
    }
}
