/*
 * Wraps a native tree project handle with the same name, registration, lookup, listing and
 * type-conversion members as BaseProject. It adds access to the project's object tree and moves of
 * objects within that tree, identified by ObjectID pairs. The class declares no base class, so
 * BaseTreeProject is not a C# subtype of BaseProject; reaching the BaseProject view goes through
 * AsType_BaseProject. Every native call is followed by GC.KeepAlive on this and on each wrapper
 * argument, so the finalizer cannot release a handle while native code still holds it.
 */
using System;
#pragma warning disable 1591

namespace BradaTo
{
    namespace SDK
    {
        public class BaseTreeProject
        {
            /// <summary>
            /// A zero handle gives null. Otherwise a new UString is built around the handle
            /// directly, with no factory lookup and no release.
            /// </summary>
            public UString GetName()
            {
                IntPtr res = Djinee.BaseTreeProject_GetName(instance);
                UString returnvalue = System.IntPtr.Zero != res ? new UString(res) : null;
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// name is used without a null check, unlike the DomainObject arguments further down.
            /// </summary>
            public void SetName(UString name)
            {
                IntPtr _name = name.instance;
                Djinee.BaseTreeProject_SetName_UString(instance, _name);
                GC.KeepAlive(this);
                GC.KeepAlive(name);
            }

            /// <summary>
            /// A null newObject is sent as IntPtr.Zero, and its KeepAlive is skipped because no
            /// wrapper exists to keep.
            /// </summary>
            public void TryRegisterObject(DomainObject newObject)
            {
                IntPtr _newObject = (newObject != null ? newObject.instance : System.IntPtr.Zero);
                Djinee.BaseTreeProject_TryRegisterObject_DomainObject(instance, _newObject);
                GC.KeepAlive(this);
                if (newObject != null) GC.KeepAlive(newObject);
            }

            /// <summary>
            /// Same null handling as registration. The parameter keeps the name newObject even
            /// though it is the object being removed.
            /// </summary>
            public void TryUnregisterObject(DomainObject newObject)
            {
                IntPtr _newObject = (newObject != null ? newObject.instance : System.IntPtr.Zero);
                Djinee.BaseTreeProject_TryUnregisterObject_DomainObject(instance, _newObject);
                GC.KeepAlive(this);
                if (newObject != null) GC.KeepAlive(newObject);
            }

            /// <summary>
            /// The native result is returned as is. For a null aobject, native code receives
            /// IntPtr.Zero and decides the answer itself.
            /// </summary>
            public Boolean IsRegistered(DomainObject aobject)
            {
                IntPtr _aobject = (aobject != null ? aobject.instance : System.IntPtr.Zero);
                var returnvalue = Djinee.BaseTreeProject_IsRegistered_DomainObject(instance, _aobject);
                GC.KeepAlive(this);
                if (aobject != null) GC.KeepAlive(aobject);
                return returnvalue;
            }

            /// <summary>
            /// Each TryGet method follows one pattern: the native lookup returns a handle, zero
            /// becomes null, and otherwise DomainObject.Factory supplies the wrapper. A lookup that
            /// misses returns null and does not throw.
            /// </summary>
            public DomainObject TryGetById(Guid instanceID)
            {
                IntPtr _instanceID = instanceID.instance;
                IntPtr res = Djinee.BaseTreeProject_TryGetById_Guid(instance, _instanceID);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    // The handle is released only when the factory reports that it reused an existing
                    // wrapper for res. The other lookups and conversions in this class use the
                    // same rule.
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                // instanceID's handle was used by the native call, so its wrapper is held
                // reachable until after that call.
                GC.KeepAlive(instanceID);
                return returnvalue;
            }

            /// <summary>
            /// Identical to TryGetById apart from the ObjectID key and the native entry point.
            /// </summary>
            public DomainObject TryGetByObjectID(ObjectID objectID)
            {
                IntPtr _objectID = objectID.instance;
                IntPtr res = Djinee.BaseTreeProject_TryGetByObjectID_ObjectID(instance, _objectID);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(objectID);
                return returnvalue;
            }

            /// <summary>
            /// Looks up by name, which is not null-checked before its handle is read.
            /// </summary>
            public DomainObject TryGetByName(UString name)
            {
                IntPtr _name = name.instance;
                IntPtr res = Djinee.BaseTreeProject_TryGetByName_UString(instance, _name);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return returnvalue;
            }

            /// <summary>
            /// The enum crosses as its Int32 value, so there is no argument wrapper to keep alive,
            /// only this.
            /// </summary>
            public DomainObject TryGetByType(PredefinedObjectType objectType)
            {
                int _objectType = (Int32)objectType;
                IntPtr res = Djinee.BaseTreeProject_TryGetByType_PredefinedObjectType(instance, _objectType);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// Sends name and the integer value of objectType in one call. Only name, as a wrapper,
            /// is kept alive with this.
            /// </summary>
            public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
            {
                IntPtr _name = name.instance;
                int _objectType = (Int32)objectType;
                IntPtr res = Djinee.BaseTreeProject_TryGetByNameAndType_UString_PredefinedObjectType(instance, _name, _objectType);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return returnvalue;
            }

            /// <summary>
            /// The result array is obtained before the native call and its handle is passed by
            /// reference. The caller gets this array back even when nothing is found.
            /// </summary>
            public void GetAll(out Array_DomainObject aimObjects)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                Djinee.BaseTreeProject_GetAll_Array_DomainObject(instance, ref _aimObjects);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// Like GetAll, with name added as a filter argument. name is kept alive along with the
            /// array.
            /// </summary>
            public void GetAllByName(out Array_DomainObject aimObjects, UString name)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                IntPtr _name = name.instance;
                Djinee.BaseTreeProject_GetAllByName_Array_DomainObject_UString(instance, ref _aimObjects, _name);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                GC.KeepAlive(name);
            }

            /// <summary>
            /// Like GetAll, with the object type passed as its Int32 value.
            /// </summary>
            public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                int _objectType = (Int32)objectType;
                Djinee.BaseTreeProject_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref _aimObjects, _objectType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// Like GetAll, filtered by component type, which is passed as its Int32 value.
            /// </summary>
            public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                int _componentType = (Int32)componentType;
                Djinee.BaseTreeProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref _aimObjects, _componentType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// Returns null when the native project has no object tree. Otherwise the tree is
            /// wrapped using the found release rule.
            /// </summary>
            public ObjectTree GetObjectTree()
            {
                IntPtr res = Djinee.BaseTreeProject_GetObjectTree(instance);
                ObjectTree returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = ObjectTree.Factory.Get(out found, res);
                    if (found) Djinee.ObjectTree_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// Returns the native answer on whether childID may be placed under parentID. It
            /// changes nothing itself.
            /// </summary>
            public Boolean ObjectTree_CanDrop(ObjectID parentID, ObjectID childID)
            {
                IntPtr _parentID = parentID.instance;
                IntPtr _childID = childID.instance;
                var returnvalue = Djinee.BaseTreeProject_ObjectTree_CanDrop_ObjectID_ObjectID(instance, _parentID, _childID);
                GC.KeepAlive(this);
                GC.KeepAlive(parentID);
                GC.KeepAlive(childID);
                return returnvalue;
            }

            /// <summary>
            /// Performs the move directly. It does not call ObjectTree_CanDrop first, so a caller
            /// that needs the check must call that method beforehand.
            /// </summary>
            public void ObjectTree_Drop(ObjectID parentID, ObjectID childID)
            {
                IntPtr _parentID = parentID.instance;
                IntPtr _childID = childID.instance;
                Djinee.BaseTreeProject_ObjectTree_Drop_ObjectID_ObjectID(instance, _parentID, _childID);
                GC.KeepAlive(this);
                GC.KeepAlive(parentID);
                GC.KeepAlive(childID);
            }

            /// <summary>
            /// The argument order differs from ObjectTree_Drop: the child being moved comes first,
            /// and the sibling it should precede comes second.
            /// </summary>
            public void ObjectTree_DropBefore(ObjectID childID, ObjectID childBeforeID)
            {
                IntPtr _childID = childID.instance;
                IntPtr _childBeforeID = childBeforeID.instance;
                Djinee.BaseTreeProject_ObjectTree_DropBefore_ObjectID_ObjectID(instance, _childID, _childBeforeID);
                GC.KeepAlive(this);
                GC.KeepAlive(childID);
                GC.KeepAlive(childBeforeID);
            }

            /// <summary>
            /// The IsType_ methods only return the native yes or no. No wrapper is made and nothing
            /// is released.
            /// </summary>
            public Boolean IsType_ObjectProvider()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_ObjectProvider(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// The AsType_ methods return null when native code gives IntPtr.Zero. Otherwise they
            /// wrap the handle through the target type's Factory and, when found is true, release
            /// it with that type's matching Release function.
            /// </summary>
            public ObjectProvider AsType_ObjectProvider()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_ObjectProvider(instance);
                ObjectProvider returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = ObjectProvider.Factory.Get(out found, res);
                    if (found) Djinee.ObjectProvider_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_ObjectContainer()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_ObjectContainer(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public ObjectContainer AsType_ObjectContainer()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_ObjectContainer(instance);
                ObjectContainer returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = ObjectContainer.Factory.Get(out found, res);
                    if (found) Djinee.ObjectContainer_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_BaseProject()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_BaseProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// This is the only route from a BaseTreeProject to the BaseProject view, since the two
            /// classes are not related by inheritance in C#.
            /// </summary>
            public BaseProject AsType_BaseProject()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_BaseProject(instance);
                BaseProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = BaseProject.Factory.Get(out found, res);
                    if (found) Djinee.BaseProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_CompObjectTree()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_CompObjectTree(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public CompObjectTree AsType_CompObjectTree()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_CompObjectTree(instance);
                CompObjectTree returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = CompObjectTree.Factory.Get(out found, res);
                    if (found) Djinee.CompObjectTree_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_BaseTreeProject()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_BaseTreeProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// Converting to its own type uses this class's Factory, so the result is wrapped the
            /// same way as any other BaseTreeProject handle.
            /// </summary>
            public BaseTreeProject AsType_BaseTreeProject()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_BaseTreeProject(instance);
                BaseTreeProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = Factory.Get(out found, res);
                    if (found) Djinee.BaseTreeProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_DesignProject()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_DesignProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public DesignProject AsType_DesignProject()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_DesignProject(instance);
                DesignProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = DesignProject.Factory.Get(out found, res);
                    if (found) Djinee.DesignProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_InventoryProject()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_InventoryProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public InventoryProject AsType_InventoryProject()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_InventoryProject(instance);
                InventoryProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = InventoryProject.Factory.Get(out found, res);
                    if (found) Djinee.InventoryProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_SpotlightAlgorithmProject()
            {
                var returnvalue = Djinee.BaseTreeProject_IsType_SpotlightAlgorithmProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public SpotlightAlgorithmProject AsType_SpotlightAlgorithmProject()
            {
                IntPtr res = Djinee.BaseTreeProject_AsType_SpotlightAlgorithmProject(instance);
                SpotlightAlgorithmProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = SpotlightAlgorithmProject.Factory.Get(out found, res);
                    if (found) Djinee.SpotlightAlgorithmProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }
            #region Internal code
            /// <summary>
            /// Created lazily inside the Factory getter and never cleared by any shown code.
            /// </summary>
            private static BaseTreeProjectFactory factoryInstance = null;

            /// <summary>
            /// Serialises creation of factoryInstance. It is entered only when the unlocked read
            /// has found no factory.
            /// </summary>
            private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

            /// <summary>
            /// The first read needs no lock. When the field is still null, the write lock is taken
            /// and the field rechecked, so two racing first callers both end up with the single
            /// instance that the first of them stored.
            /// </summary>
            public static BaseTreeProjectFactory Factory
            {
                get
                {
                    BaseTreeProjectFactory inst = factoryInstance;
                    if (inst == null)
                    {
                        locker.EnterWriteLock();
                        if (factoryInstance == null)
                        {
                            factoryInstance = new BaseTreeProjectFactory();
                        }
                        inst = factoryInstance;
                        locker.ExitWriteLock();
                    }
                    return inst;
                }
            }

            /// <summary>
            /// The owned native handle. It stays IntPtr.Zero until the constructor sets it and
            /// returns to zero after the finalizer releases it.
            /// </summary>
            internal IntPtr instance = IntPtr.Zero;

            /// <summary>
            /// The internal constructor keeps wrapper creation inside this assembly, for example in
            /// CreateManaged below. A zero handle fails the assertion.
            /// </summary>
            internal BaseTreeProject(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                instance = native;
            }

            /// <summary>
            /// Releases the handle only when one is held, then zeroes the field so this wrapper
            /// does not release the same handle a second time.
            /// </summary>
            ~BaseTreeProject()
            {
                if (System.IntPtr.Zero != instance)
                {
                    Djinee.BaseTreeProject_Release(instance);
                    instance = System.IntPtr.Zero;
                }
            }

            /// <summary>
            /// Supplies DjineeFactory&lt;BaseTreeProject&gt; with the type-specific construction
            /// step. It asserts the handle is non-zero, then wraps it with the internal
            /// constructor.
            /// </summary>
            public class BaseTreeProjectFactory : DjineeFactory<BaseTreeProject>
            {
                internal override BaseTreeProject CreateManaged(IntPtr native)
                {
                    ILog.Assert(System.IntPtr.Zero != native);
                    return new BaseTreeProject(native);
                }
            }

            #endregion
        }

    }
}
