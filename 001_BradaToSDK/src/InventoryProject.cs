/*
 * Wraps a native inventory project handle in a managed object. Its instance methods forward that
 * handle, along with any argument handles or enum values cast to int, to matching Djinee native
 * functions. Each then calls GC.KeepAlive so the finalizer cannot release a handle while native
 * code still uses it. A zero handle coming back becomes null. Most other returned handles become
 * wrappers through the target type's factory, whose found flag decides whether the handle is
 * released. The bulk queries hand native code the handle of an array wrapper obtained on each
 * call. IsType_/AsType_ pairs test for and convert to related native types. A lazily created,
 * lock-guarded factory singleton creates projects and wraps raw handles.
 */
namespace BradaTo.SDK {
    using System;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The constructor is internal, so code outside this assembly obtains projects through Factory
    /// or InventoryProjectSAL.TryLoadFromFile rather than wrapping handles itself.
    /// </summary>
    public class InventoryProject
    {
        
        /// <summary>
        /// Returns null instead of a wrapper when native code gives a zero handle, so callers must
        /// check the result before using it.
        /// </summary>
        public GeoSystem GetGeoSystem()
        {
            IntPtr ret = Djinee.InventoryProject_GetGeoSystem(this.instance);
            
            GeoSystem ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                // Wrappers come from GeoSystem.Factory, which reports whether it already had one.
                // The returned handle is released here only when found is true.
                ret_2 = GeoSystem.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.GeoSystem_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            // Keeps this reachable until after both the native call and the factory lookup.
            // Without it the wrapper could be collected as soon as instance was read, and the
            // finalizer might release that handle while native code still uses it.
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// Unlike the object getters, the name does not go through a factory. Every call wraps the
        /// returned handle in a new UString and never releases it here, so two calls return two
        /// distinct UString objects. A zero handle gives null.
        /// </summary>
        public UString GetName()
        {
            IntPtr ret = Djinee.InventoryProject_GetName(this.instance);
            
            UString ret_2;
            if ((IntPtr.Zero != ret))
            {
                ret_2 = new UString(ret);
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(this);
            return ret_2;
        }
        
        /// <summary>
        /// name is read without a null check, so passing null throws NullReferenceException before
        /// native code is reached. TryRegisterObject differs: it turns null into a zero handle.
        /// </summary>
        public void SetName(UString name)
        {
            IntPtr mengeName = name.instance;
            Djinee.InventoryProject_SetName_UString(this.instance, mengeName);
            GC.KeepAlive(this);
            // name must stay reachable as well, or it could be collected while native code still
            // reads its handle.
            GC.KeepAlive(name);
        }
        
        /// <summary>
        /// A null newObject is sent to native code as a zero handle rather than rejected, and
        /// nothing is returned. IsRegistered is the shown way to query registration afterwards.
        /// </summary>
        public void TryRegisterObject(DomainObject newObject)
        {
            IntPtr thenewObject = (newObject == null) ? IntPtr.Zero : newObject.instance;
            Djinee.InventoryProject_TryRegisterObject_DomainObject(this.instance, thenewObject);
            GC.KeepAlive(this);
            // The null check only skips keeping alive a wrapper that does not exist; a null
            // argument has still been forwarded above.
            if ((newObject != null))
            {
                GC.KeepAlive(newObject);
            }
        }
        
        /// <summary>
        /// Mirrors TryRegisterObject: null goes to native code as a zero handle, and no result
        /// comes back.
        /// </summary>
        public void TryUnregisterObject(DomainObject newObject)
        {
            IntPtr thenewObject = (newObject == null) ? IntPtr.Zero : newObject.instance;
            Djinee.InventoryProject_TryUnregisterObject_DomainObject(this.instance, thenewObject);
            GC.KeepAlive(this);
            if ((newObject != null))
            {
                GC.KeepAlive(newObject);
            }
        }
        
        /// <summary>
        /// Returns the native flag directly; a null aobject is sent as a zero handle instead of
        /// throwing.
        /// </summary>
        public bool IsRegistered(DomainObject aobject)
        {
            IntPtr dieobject = (aobject == null) ? IntPtr.Zero : aobject.instance;
            bool ret = Djinee.InventoryProject_IsRegistered_DomainObject(this.instance, dieobject);
            GC.KeepAlive(this);
            if ((aobject != null))
            {
                GC.KeepAlive(aobject);
            }
            return ret;
        }
        
        /// <summary>
        /// instanceID is dereferenced, so it must not be null, and it is kept alive with this until
        /// the lookup returns. A zero handle from native code gives null.
        /// </summary>
        public DomainObject TryGetById(Guid instanceID)
        {
            IntPtr dieinstanceID = instanceID.instance;
            IntPtr ret = Djinee.InventoryProject_TryGetById_Guid(this.instance, dieinstanceID);
            
            DomainObject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                ret_2 = DomainObject.Factory.Get(out found, ret);
                
                // When found is true an existing wrapper is returned and this extra handle is
                // released. When it is false, the handle is left unreleased for the newly made
                // wrapper.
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
        /// Same lookup pattern, keyed by an ObjectID wrapper; a null objectID throws before the
        /// native call.
        /// </summary>
        public DomainObject TryGetByObjectID(ObjectID objectID)
        {
            IntPtr dieobjectID = objectID.instance;
            IntPtr ret = Djinee.InventoryProject_TryGetByObjectID_ObjectID(this.instance, dieobjectID);
            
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
        /// Lookup by name; a null name throws NullReferenceException, and name is kept alive until
        /// native code has returned.
        /// </summary>
        public DomainObject TryGetByName(UString name)
        {
            IntPtr dermengeName = name.instance;
            IntPtr ret = Djinee.InventoryProject_TryGetByName_UString(this.instance, dermengeName);
            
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
        /// The enum is passed as its int value, so any int stored in a PredefinedObjectType,
        /// declared member or not, reaches native code unchanged. Only this needs KeepAlive because
        /// no wrapper argument is involved.
        /// </summary>
        public DomainObject TryGetByType(PredefinedObjectType objectType)
        {
            int dieobjectType = ((int)(objectType));
            IntPtr ret = Djinee.InventoryProject_TryGetByType_PredefinedObjectType(this.instance, dieobjectType);
            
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
        /// Combines both filters in one native call. name must be non-null, and objectType travels
        /// as an int, as in TryGetByType.
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
        {
            IntPtr dermengeName = name.instance;
            int dieobjectType = ((int)(objectType));
            IntPtr ret = Djinee.InventoryProject_TryGetByNameAndType_UString_PredefinedObjectType(this.instance, dermengeName, dieobjectType);
            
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
        /// Releases the native handle when the wrapper is finalized. Resetting instance to zero
        /// afterwards makes any later run skip the release, and the zero check also skips a wrapper
        /// that holds no handle.
        /// </summary>
        ~InventoryProject()
        {
            if ((IntPtr.Zero != this.instance))
            {
                Djinee.InventoryProject_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// aimObjects is replaced on each call by an array from Array_DomainObject.Factory.Get(),
        /// and that array's handle goes to native code by ref for the results. Whatever array the
        /// caller held before is not passed along or touched.
        /// </summary>
        public void GetAll(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            Djinee.InventoryProject_GetAll_Array_DomainObject(this.instance, ref mengeAimObjects);
            GC.KeepAlive(this);
            // The output array must stay reachable until native code is done with its handle.
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// Same output pattern as GetAll, with a name filter; name must not be null.
        /// </summary>
        public void GetAllByName(out Array_DomainObject aimObjects, UString name)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            IntPtr dermengeName = name.instance;
            Djinee.InventoryProject_GetAllByName_Array_DomainObject_UString(this.instance, ref mengeAimObjects, dermengeName);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(name);
        }
        
        /// <summary>
        /// Same output pattern, with the object type sent as an int. Being a value, objectType
        /// needs no KeepAlive.
        /// </summary>
        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            int dieobjectType = ((int)(objectType));
            Djinee.InventoryProject_GetAllByType_Array_DomainObject_PredefinedObjectType(this.instance, ref mengeAimObjects, dieobjectType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// Filters by a PredefinedComponentType instead of an object type, again sent as an int.
        /// </summary>
        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            IntPtr mengeAimObjects = aimObjects.instance;
            int diecomponentType = ((int)(componentType));
            Djinee.InventoryProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(this.instance, ref mengeAimObjects, diecomponentType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        
        /// <summary>
        /// Returns the tree wrapper from ObjectTree.Factory, or null when native code gives a zero
        /// handle.
        /// </summary>
        public ObjectTree GetObjectTree()
        {
            IntPtr ret = Djinee.InventoryProject_GetObjectTree(this.instance);
            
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
        /// Returns the native verdict on placing childID under parentID. Both ObjectIDs are
        /// dereferenced, so neither may be null. ObjectTree_Drop returns nothing, so this is the
        /// shown way to learn the answer beforehand.
        /// </summary>
        public bool ObjectTree_CanDrop(ObjectID parentID, ObjectID childID)
        {
            IntPtr dieparentID = parentID.instance;
            IntPtr diechildID = childID.instance;
            bool ret = Djinee.InventoryProject_ObjectTree_CanDrop_ObjectID_ObjectID(this.instance, dieparentID, diechildID);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
            return ret;
        }
        
        /// <summary>
        /// Returns nothing, so the drop itself reports no outcome; ObjectTree_CanDrop can be asked
        /// with the same pair first.
        /// </summary>
        public void ObjectTree_Drop(ObjectID parentID, ObjectID childID)
        {
            IntPtr dieparentID = parentID.instance;
            IntPtr diechildID = childID.instance;
            Djinee.InventoryProject_ObjectTree_Drop_ObjectID_ObjectID(this.instance, dieparentID, diechildID);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
        }
        
        /// <summary>
        /// Takes two child IDs, childID first and childBeforeID second, instead of a parent and a
        /// child. Both are dereferenced, so neither may be null.
        /// </summary>
        public void ObjectTree_DropBefore(ObjectID childID, ObjectID childBeforeID)
        {
            IntPtr diechildID = childID.instance;
            IntPtr diechildBeforeID = childBeforeID.instance;
            Djinee.InventoryProject_ObjectTree_DropBefore_ObjectID_ObjectID(this.instance, diechildID, diechildBeforeID);
            GC.KeepAlive(this);
            GC.KeepAlive(childID);
            GC.KeepAlive(childBeforeID);
        }
        
        /// <summary>
        /// Native type test paired with AsType_ObjectProvider. The conversion alone also signals
        /// failure by returning null.
        /// </summary>
        public bool IsType_ObjectProvider()
        {
            bool ret = Djinee.InventoryProject_IsType_ObjectProvider(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts through native code and wraps the result with ObjectProvider.Factory. A zero
        /// handle yields null, and a found wrapper causes the extra handle to be released.
        /// </summary>
        public ObjectProvider AsType_ObjectProvider()
        {
            IntPtr ret = Djinee.InventoryProject_AsType_ObjectProvider(this.instance);
            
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
        /// Same native type test, for ObjectContainer.
        /// </summary>
        public bool IsType_ObjectContainer()
        {
            bool ret = Djinee.InventoryProject_IsType_ObjectContainer(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Same conversion pattern as AsType_ObjectProvider, wrapping through
        /// ObjectContainer.Factory and releasing with ObjectContainer_Release when found.
        /// </summary>
        public ObjectContainer AsType_ObjectContainer()
        {
            IntPtr ret = Djinee.InventoryProject_AsType_ObjectContainer(this.instance);
            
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
            bool ret = Djinee.InventoryProject_IsType_BaseProject(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a BaseProject wrapper; null when native code returns a zero handle.
        /// </summary>
        public BaseProject AsType_BaseProject()
        {
            IntPtr ret = Djinee.InventoryProject_AsType_BaseProject(this.instance);
            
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
            bool ret = Djinee.InventoryProject_IsType_CompObjectTree(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a CompObjectTree wrapper, which is a different type from the ObjectTree
        /// returned by GetObjectTree; null on a zero handle.
        /// </summary>
        public CompObjectTree AsType_CompObjectTree()
        {
            IntPtr ret = Djinee.InventoryProject_AsType_CompObjectTree(this.instance);
            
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
            bool ret = Djinee.InventoryProject_IsType_BaseTreeProject(this.instance);
            GC.KeepAlive(this);
            return ret;
        }
        
        /// <summary>
        /// Converts to a BaseTreeProject wrapper; null on a zero handle.
        /// </summary>
        public BaseTreeProject AsType_BaseTreeProject()
        {
            IntPtr ret = Djinee.InventoryProject_AsType_BaseTreeProject(this.instance);
            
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
        /// Shared factory behind the Factory property; stays null until Factory is first read.
        /// </summary>
        private static InventoryProject.InventoryProjectFactory factoryInstance = null;
        
        /// <summary>
        /// Guards creation of factoryInstance; only its write lock is ever taken.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        
        /// <summary>
        /// Double-checked lazy creation: once the factory exists, the unlocked read returns at
        /// once. When that read sees null, the write lock is taken and factoryInstance is checked
        /// again, so two threads racing on the first call still end up with one shared factory.
        /// </summary>
        public static InventoryProject.InventoryProjectFactory Factory
        {
            get
            {
                InventoryProject.InventoryProjectFactory retVal = factoryInstance;
                
                if (((retVal == null) 
                            == true))
                {
                    locker.EnterWriteLock();
                    
                    // Another thread may have created the factory between the unlocked read and
                    // entering the lock.
                    if (((factoryInstance == null) 
                                == true))
                    {
                        factoryInstance = new InventoryProject.InventoryProjectFactory();
                    }
                    retVal = factoryInstance;
                    locker.ExitWriteLock();
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Native handle owned by this wrapper. Every forwarding call reads it, and the finalizer
        /// releases it and then resets it to zero.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        
        /// <summary>
        /// Stores the handle without any native call, so the wrapper takes over that handle. Code
        /// that passes it must not release it again, since the finalizer will.
        /// </summary>
        internal InventoryProject(IntPtr native)
        {
            ILog.Assert((native != IntPtr.Zero));
            this.instance = native;
        }
        
        /// <summary>
        /// Creates native projects and, through the DjineeFactory base, maps raw handles to
        /// InventoryProject wrappers.
        /// </summary>
        public class InventoryProjectFactory : DjineeFactory<InventoryProject>
        {
            /// <summary>
            /// Asks native code for a new project and wraps it through the shared factory; returns
            /// null when native code gives a zero handle.
            /// </summary>
            public InventoryProject Get()
            {
                IntPtr ret = Djinee.InventoryProject_Factory_Get();
                InventoryProject ret_2;
                
                if ((IntPtr.Zero != ret))
                {
                    bool found = false;
                    // Goes through InventoryProject.Factory rather than this, so the shared
                    // singleton does the lookup even when Get is called on a separately
                    // constructed factory.
                    ret_2 = InventoryProject.Factory.Get(out found, ret);
                    
                    if ((found == true))
                    {
                        // Found means a wrapper for this project already existed, so the handle
                        // just returned is released instead of kept.
                        Djinee.InventoryProject_Release(ret);
                    }
                } else
                {
                    ret_2 = null;
                }
                return ret_2;
            }
            
            /// <summary>
            /// Same as Get(), but passes a GeoSystem; a null geoSystem is sent as a zero handle
            /// rather than rejected.
            /// </summary>
            public InventoryProject Get(GeoSystem geoSystem)
            {
                IntPtr diegeoSystem = (geoSystem == null) ? IntPtr.Zero : geoSystem.instance;
                IntPtr ret = Djinee.InventoryProject_Factory_Get_GeoSystem(diegeoSystem);
                InventoryProject ret_2;
                
                if ((IntPtr.Zero != ret))
                {
                    bool found = false;
                    ret_2 = InventoryProject.Factory.Get(out found, ret);
                    
                    if ((found == true))
                    {
                        Djinee.InventoryProject_Release(ret);
                    }
                } else
                {
                    ret_2 = null;
                }
                if ((geoSystem != null))
                {
                    GC.KeepAlive(geoSystem);
                }
                return ret_2;
            }

            /// <summary>
            /// Builds a brand-new wrapper that takes over native; that wrapper's finalizer later
            /// releases it.
            /// </summary>
            internal override InventoryProject CreateManaged(IntPtr native)
            {
                ILog.Assert((native != IntPtr.Zero));
                return new InventoryProject(native);
            }

            /// <summary>
            /// Public, so code can create factories besides the shared one that Factory keeps.
            /// </summary>
            public InventoryProjectFactory()
            {
            }
        }
    }
}
