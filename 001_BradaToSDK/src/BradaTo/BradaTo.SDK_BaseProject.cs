/*
 * Wraps a native project handle so managed code can read and set the project's name, register and
 * look up domain objects, list them into arrays, and test or convert the project into related
 * wrapper types. Each method passes its own handle, plus the handles or integer values of its
 * arguments, to a matching Djinee function. Any handle that comes back is turned into a wrapper
 * through the target type's static Factory. Each wrapper keeps its handle in the instance field,
 * and the finalizer releases it. The GC.KeepAlive calls after each native call keep this wrapper
 * and its argument wrappers reachable until the call has returned, so no finalizer can release a
 * handle that native code is still using.
 */
using System;
#pragma warning disable 1591

namespace BradaTo
{
    namespace SDK
    {
        public class BaseProject
        {
            /// <summary>
            /// The UString is built directly with new rather than through a factory, so no found
            /// check or release step applies here. A zero handle from native code gives null.
            /// </summary>
            public UString GetName()
            {
                IntPtr res = Djinee.BaseProject_GetName(instance);
                UString returnvalue = System.IntPtr.Zero != res ? new UString(res) : null;
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// Unlike the DomainObject parameters of the methods below, name is not checked for
            /// null before its instance field is read.
            /// </summary>
            public void SetName(UString name)
            {
                IntPtr _name = name.instance;
                Djinee.BaseProject_SetName_UString(instance, _name);
                GC.KeepAlive(this);
                GC.KeepAlive(name);
            }

            /// <summary>
            /// A null newObject is passed to native code as IntPtr.Zero. KeepAlive is then skipped
            /// for it because there is no wrapper to keep reachable.
            /// </summary>
            public void TryRegisterObject(DomainObject newObject)
            {
                IntPtr _newObject = (newObject != null ? newObject.instance : System.IntPtr.Zero);
                Djinee.BaseProject_TryRegisterObject_DomainObject(instance, _newObject);
                GC.KeepAlive(this);
                if (newObject != null) GC.KeepAlive(newObject);
            }

            /// <summary>
            /// Null is handled the same way as in TryRegisterObject. The parameter is named
            /// newObject here too, even though it is the object being unregistered.
            /// </summary>
            public void TryUnregisterObject(DomainObject newObject)
            {
                IntPtr _newObject = (newObject != null ? newObject.instance : System.IntPtr.Zero);
                Djinee.BaseProject_TryUnregisterObject_DomainObject(instance, _newObject);
                GC.KeepAlive(this);
                if (newObject != null) GC.KeepAlive(newObject);
            }

            /// <summary>
            /// The native answer is returned unchanged. A null aobject is sent as IntPtr.Zero, so
            /// what null yields is decided entirely on the native side.
            /// </summary>
            public Boolean IsRegistered(DomainObject aobject)
            {
                IntPtr _aobject = (aobject != null ? aobject.instance : System.IntPtr.Zero);
                var returnvalue = Djinee.BaseProject_IsRegistered_DomainObject(instance, _aobject);
                GC.KeepAlive(this);
                if (aobject != null) GC.KeepAlive(aobject);
                return returnvalue;
            }

            /// <summary>
            /// Every lookup method has the same shape: call native code, map IntPtr.Zero to null,
            /// and otherwise get a DomainObject wrapper from DomainObject.Factory for the returned
            /// handle. A miss therefore shows up as a null return, not as an exception.
            /// </summary>
            public DomainObject TryGetById(Guid instanceID)
            {
                IntPtr _instanceID = instanceID.instance;
                IntPtr res = Djinee.BaseProject_TryGetById_Guid(instance, _instanceID);
                DomainObject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    // The factory reports through found whether it returned an existing wrapper
                    // for res or built a new one.
                    returnvalue = DomainObject.Factory.Get(out found, res);
                    // res is released only when an existing wrapper was returned. When a new
                    // wrapper was created, res is left as it is. Every lookup below follows the
                    // same rule.
                    if (found) Djinee.DomainObject_Release(res);
                }

                GC.KeepAlive(this);
                // The handle of instanceID was passed into the native call, so instanceID must
                // also stay reachable until that call has returned.
                GC.KeepAlive(instanceID);
                return returnvalue;
            }

            /// <summary>
            /// Same shape as TryGetById, keyed by an ObjectID instead. Only the native entry point
            /// and the argument kept alive are different.
            /// </summary>
            public DomainObject TryGetByObjectID(ObjectID objectID)
            {
                IntPtr _objectID = objectID.instance;
                IntPtr res = Djinee.BaseProject_TryGetByObjectID_ObjectID(instance, _objectID);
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
            /// Same shape again, keyed by name. As in SetName, name is not null-checked before its
            /// handle is read.
            /// </summary>
            public DomainObject TryGetByName(UString name)
            {
                IntPtr _name = name.instance;
                IntPtr res = Djinee.BaseProject_TryGetByName_UString(instance, _name);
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
            /// The enum is passed across as its Int32 value; for example, a member whose value is 3
            /// crosses as the integer 3. Because no wrapper argument is involved, only this needs
            /// KeepAlive.
            /// </summary>
            public DomainObject TryGetByType(PredefinedObjectType objectType)
            {
                int _objectType = (Int32)objectType;
                IntPtr res = Djinee.BaseProject_TryGetByType_PredefinedObjectType(instance, _objectType);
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
            /// Both keys go in a single native call. The enum is converted as in TryGetByType, and
            /// only name needs to be kept alive alongside this.
            /// </summary>
            public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
            {
                IntPtr _name = name.instance;
                int _objectType = (Int32)objectType;
                IntPtr res = Djinee.BaseProject_TryGetByNameAndType_UString_PredefinedObjectType(instance, _name, _objectType);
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
            /// The out array is obtained first from the parameterless
            /// Array_DomainObject.Factory.Get, and its handle is then passed by reference to native
            /// code. The caller always receives the array obtained here, whether or not any objects
            /// matched.
            /// </summary>
            public void GetAll(out Array_DomainObject aimObjects)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                Djinee.BaseProject_GetAll_Array_DomainObject(instance, ref _aimObjects);
                GC.KeepAlive(this);
                // aimObjects is kept alive because its handle was handed to native code by
                // reference during the call.
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// Works like GetAll, with name passed as an extra argument after the array handle.
            /// name is kept alive along with the array.
            /// </summary>
            public void GetAllByName(out Array_DomainObject aimObjects, UString name)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                IntPtr _name = name.instance;
                Djinee.BaseProject_GetAllByName_Array_DomainObject_UString(instance, ref _aimObjects, _name);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                GC.KeepAlive(name);
            }

            /// <summary>
            /// Works like GetAll, with the object type sent as its Int32 value. Since that is not a
            /// wrapper, only this and the array are kept alive.
            /// </summary>
            public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                int _objectType = (Int32)objectType;
                Djinee.BaseProject_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref _aimObjects, _objectType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// Works like GetAllByType, filtering by a component type instead, which is also sent
            /// as its Int32 value.
            /// </summary>
            public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
            {
                aimObjects = Array_DomainObject.Factory.Get();
                IntPtr _aimObjects = aimObjects.instance;
                int _componentType = (Int32)componentType;
                Djinee.BaseProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref _aimObjects, _componentType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }

            /// <summary>
            /// The IsType_ methods ask native code whether this project can be treated as the named
            /// type and return the answer unchanged. They create no wrapper and take no handle to
            /// release.
            /// </summary>
            public Boolean IsType_ObjectProvider()
            {
                var returnvalue = Djinee.BaseProject_IsType_ObjectProvider(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// The AsType_ methods ask native code for a handle of the named type. Zero means no
            /// conversion is available and gives null. A non-zero handle is wrapped by the target
            /// type's own Factory and, when found is true, released with that type's own Release
            /// function, so the release call always matches the handle's type.
            /// </summary>
            public ObjectProvider AsType_ObjectProvider()
            {
                IntPtr res = Djinee.BaseProject_AsType_ObjectProvider(instance);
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
                var returnvalue = Djinee.BaseProject_IsType_ObjectContainer(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public ObjectContainer AsType_ObjectContainer()
            {
                IntPtr res = Djinee.BaseProject_AsType_ObjectContainer(instance);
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
                var returnvalue = Djinee.BaseProject_IsType_BaseProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            /// <summary>
            /// Converting to BaseProject uses this class's own Factory, the same one that wraps
            /// BaseProject handles everywhere else.
            /// </summary>
            public BaseProject AsType_BaseProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_BaseProject(instance);
                BaseProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = Factory.Get(out found, res);
                    if (found) Djinee.BaseProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_CompProperties()
            {
                var returnvalue = Djinee.BaseProject_IsType_CompProperties(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public CompProperties AsType_CompProperties()
            {
                IntPtr res = Djinee.BaseProject_AsType_CompProperties(instance);
                CompProperties returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = CompProperties.Factory.Get(out found, res);
                    if (found) Djinee.CompProperties_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_EnergyDefinitionProject()
            {
                var returnvalue = Djinee.BaseProject_IsType_EnergyDefinitionProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public EnergyDefinitionProject AsType_EnergyDefinitionProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_EnergyDefinitionProject(instance);
                EnergyDefinitionProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = EnergyDefinitionProject.Factory.Get(out found, res);
                    if (found) Djinee.EnergyDefinitionProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_CompObjectTree()
            {
                var returnvalue = Djinee.BaseProject_IsType_CompObjectTree(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public CompObjectTree AsType_CompObjectTree()
            {
                IntPtr res = Djinee.BaseProject_AsType_CompObjectTree(instance);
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
                var returnvalue = Djinee.BaseProject_IsType_BaseTreeProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public BaseTreeProject AsType_BaseTreeProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_BaseTreeProject(instance);
                BaseTreeProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = BaseTreeProject.Factory.Get(out found, res);
                    if (found) Djinee.BaseTreeProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }

            public Boolean IsType_DesignProject()
            {
                var returnvalue = Djinee.BaseProject_IsType_DesignProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public DesignProject AsType_DesignProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_DesignProject(instance);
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
                var returnvalue = Djinee.BaseProject_IsType_InventoryProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public InventoryProject AsType_InventoryProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_InventoryProject(instance);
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
                var returnvalue = Djinee.BaseProject_IsType_SpotlightAlgorithmProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public SpotlightAlgorithmProject AsType_SpotlightAlgorithmProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_SpotlightAlgorithmProject(instance);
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

            public Boolean IsType_ObjLibProject()
            {
                var returnvalue = Djinee.BaseProject_IsType_ObjLibProject(instance);
                GC.KeepAlive(this);
                return returnvalue;
            }

            public ObjLibProject AsType_ObjLibProject()
            {
                IntPtr res = Djinee.BaseProject_AsType_ObjLibProject(instance);
                ObjLibProject returnvalue;
                if (IntPtr.Zero == res)
                    returnvalue = null;
                else
                {
                    bool found = false;
                    returnvalue = ObjLibProject.Factory.Get(out found, res);
                    if (found) Djinee.ObjLibProject_Release(res);
                }

                GC.KeepAlive(this);
                return returnvalue;
            }
            #region Internal code
            /// <summary>
            /// Set on the first read of Factory and then reused. No shown code ever sets it back to
            /// null.
            /// </summary>
            private static BaseProjectFactory factoryInstance = null;

            /// <summary>
            /// Guards the creation of factoryInstance. Only the write lock is taken, and only while
            /// the factory does not exist yet.
            /// </summary>
            private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

            /// <summary>
            /// Double-checked creation: after the first call, the unlocked read is enough. If two
            /// threads both see null, the first one into the write lock creates the factory. The
            /// second rechecks inside the lock, finds it already set, and returns that same
            /// instance, so only one factory is ever made.
            /// </summary>
            public static BaseProjectFactory Factory
            {
                get
                {
                    BaseProjectFactory inst = factoryInstance;
                    if (inst == null)
                    {
                        locker.EnterWriteLock();
                        if (factoryInstance == null)
                        {
                            factoryInstance = new BaseProjectFactory();
                        }
                        inst = factoryInstance;
                        locker.ExitWriteLock();
                    }
                    return inst;
                }
            }

            /// <summary>
            /// The native handle owned by this wrapper. The constructor sets it, and the finalizer
            /// clears it back to IntPtr.Zero after releasing it.
            /// </summary>
            internal IntPtr instance = IntPtr.Zero;

            /// <summary>
            /// The constructor is internal, so code outside this assembly cannot build wrappers
            /// directly; CreateManaged below is one caller. A zero handle fails the assertion.
            /// </summary>
            internal BaseProject(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                instance = native;
            }

            /// <summary>
            /// The zero check skips the release for a wrapper that holds no handle. Zeroing
            /// instance afterwards means the same handle is not released again by this wrapper.
            /// </summary>
            ~BaseProject()
            {
                if (System.IntPtr.Zero != instance)
                {
                    Djinee.BaseProject_Release(instance);
                    instance = System.IntPtr.Zero;
                }
            }

            /// <summary>
            /// Gives DjineeFactory&lt;BaseProject&gt; the type-specific step of building a
            /// BaseProject around a handle. It asserts the handle is non-zero and then calls the
            /// internal constructor.
            /// </summary>
            public class BaseProjectFactory : DjineeFactory<BaseProject>
            {
                internal override BaseProject CreateManaged(IntPtr native)
                {
                    ILog.Assert(System.IntPtr.Zero != native);
                    return new BaseProject(native);
                }
            }

            #endregion
        }

    }
}
