/*
 * Wraps a native design project in a managed object that owns one handle and releases it in its
 * finalizer. DesignProjectFactory, created once on first use, can ask native code for a project
 * and also maps returned handles to wrappers. Around the handle sit lookups of domain objects by
 * id, object id, name and type, bulk queries that fill an Array_DomainObject, object registration,
 * moves in the object tree, and checks and casts to related project types. Each method turns
 * managed arguments into handles, forwards the call, turns returned handles into wrappers or null,
 * and keeps each wrapper it touched alive until the native call ends. A property-changed event is
 * bridged through native handlers.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0105 // The using directive for '*' appeared previously in this namespace
using BradaTo.SDK;
using System.Threading;


namespace BradaTo.SDK {
public class DesignProject {
////////////////////////////////////////////////////////////////////////////////
/// POINTER MANAGEMENT: public, internal, static, construction, factory
////////////////////////////////////////////////////////////////////////////////

    internal IntPtr instance = IntPtr.Zero;

    /// <summary>
    /// Takes over a non-zero handle, which is asserted here; the finalizer releases it with
    /// DesignProject_Release.
    /// </summary>
    internal DesignProject(IntPtr native) {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    ~DesignProject() {
        if (IntPtr.Zero != instance) {
            Djinee.DesignProject_Release(instance);
            instance = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Shared by all DesignProject wrappers; the Factory property creates it under locker.
    /// </summary>
    private static DesignProjectFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class DesignProjectFactory : DjineeFactory<DesignProject> {
        /// <summary>
        /// Asks the native side for a project, passing no arguments, and a zero handle gives null.
        /// When the lookup reports found, the handle is released here and the found wrapper is
        /// returned instead of a new one.
        /// </summary>
        public DesignProject Get() {
            IntPtr native_instance = Djinee.DesignProject_Factory_Get();
            DesignProject result;
            if (IntPtr.Zero == native_instance) {
                result = null;
            } else {
                bool found = false;
                result = DesignProject.Factory.Get(out found, native_instance);
                if (found) {
                    Djinee.DesignProject_Release(native_instance);
                }
            }
            return result;
        }

        /// <summary>
        /// Wraps a non-zero handle in a new DesignProject, which releases it when finalized; the
        /// assert rejects a zero handle.
        /// </summary>
        internal override DesignProject CreateManaged(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            return new DesignProject(native);
        }
    }
    /// <summary>
    /// Delegates are bridged through PropertyChangedMap. The add accessor turns the delegate into a
    /// native handler and appends it. The remove accessor only detaches a handler that the map
    /// returns.
    /// </summary>
    public event PropertyChangedCallback OnPropertyChanged
    {
            add
            {
                IntPtr native = PropertyChangedMap.Create(value);

                Djinee.DesignProject_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, native);

                // The local reference from PropertyChangedMap.Create is dropped once the handler
                // is appended, so the accessor holds no reference afterwards.
                Djinee.PropertyChangedHandler_Release(native);

            }
            remove
            {
                IntPtr native = PropertyChangedMap.TryGetHandler(value);

                // No native call is made when the map yields a zero handle for the delegate, so
                // the handler list stays as it was.
                if(IntPtr.Zero != native)
                {
                    Djinee.DesignProject_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, native);

                }

            }
        }

    /// <summary>
    /// A zero handle gives null. Otherwise the wrapper comes from EnergyDefinitionProject.Factory,
    /// and the reference from this call is released when the lookup reports found.
    /// </summary>
    public EnergyDefinitionProject GetEnergyDefinitionProject() {
        IntPtr native_result = Djinee.DesignProject_GetEnergyDefinitionProject(instance);
        EnergyDefinitionProject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = EnergyDefinitionProject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.EnergyDefinitionProject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public UString GetName() {
        IntPtr native_result = Djinee.DesignProject_GetName(instance);
        // Unlike the other getters, this one does no factory lookup: each call wraps the handle in
        // a new UString, and a zero handle gives null.
        UString result = (IntPtr.Zero != native_result) ? new UString(native_result) : null;
        GC.KeepAlive(this);
        return result;
    }

    public void SetName(UString name) {
        // name is read without a null check, so a null name throws NullReferenceException before
        // the native call; the same holds for the name argument of the lookups below.
        IntPtr native_name = name.instance;
        Djinee.DesignProject_SetName_UString(instance, native_name);
        GC.KeepAlive(this);
        GC.KeepAlive(name);
    }

    public void TryRegisterObject(DomainObject newObject) {
        // A null object goes to the native side as a zero handle; TryUnregisterObject and
        // IsRegistered treat null the same way.
        IntPtr native_newObject = newObject?.instance ?? IntPtr.Zero;
        Djinee.DesignProject_TryRegisterObject_DomainObject(instance, native_newObject);
        GC.KeepAlive(this);
        if (null != newObject) GC.KeepAlive(newObject);
    }

    public void TryUnregisterObject(DomainObject newObject) {
        IntPtr native_newObject = newObject?.instance ?? IntPtr.Zero;
        Djinee.DesignProject_TryUnregisterObject_DomainObject(instance, native_newObject);
        GC.KeepAlive(this);
        if (null != newObject) GC.KeepAlive(newObject);
    }

    public bool IsRegistered(DomainObject aobject) {
        IntPtr native_aobject = aobject?.instance ?? IntPtr.Zero;
        bool result = Djinee.DesignProject_IsRegistered_DomainObject(instance, native_aobject);
        GC.KeepAlive(this);
        if (null != aobject) GC.KeepAlive(aobject);
        return result;
    }

    /// <summary>
    /// Each TryGetBy lookup returns null for a zero handle and otherwise a DomainObject wrapper
    /// from DomainObject.Factory; when found is set, the reference this call received is released.
    /// </summary>
    public DomainObject TryGetById(Guid instanceID) {
        IntPtr native_instanceID = instanceID.instance;
        IntPtr native_result = Djinee.DesignProject_TryGetById_Guid(instance, native_instanceID);
        DomainObject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DomainObject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DomainObject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        // instanceID is kept alive as well, because its handle was passed into the call.
        GC.KeepAlive(instanceID);
        return result;
    }

    public DomainObject TryGetByObjectID(ObjectID objectID) {
        IntPtr native_objectID = objectID.instance;
        IntPtr native_result = Djinee.DesignProject_TryGetByObjectID_ObjectID(instance, native_objectID);
        DomainObject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DomainObject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DomainObject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(objectID);
        return result;
    }

    public DomainObject TryGetByName(UString name) {
        IntPtr native_name = name.instance;
        IntPtr native_result = Djinee.DesignProject_TryGetByName_UString(instance, native_name);
        DomainObject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DomainObject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DomainObject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(name);
        return result;
    }

    public DomainObject TryGetByType(PredefinedObjectType objectType) {
        // The enum is passed as its int value; being a plain value, it needs no KeepAlive, unlike
        // the arguments backed by handles.
        int native_objectType = (int)(objectType);
        IntPtr native_result = Djinee.DesignProject_TryGetByType_PredefinedObjectType(instance, native_objectType);
        DomainObject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DomainObject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DomainObject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Combines both filters in one native call, passing the name handle and the enum int together;
    /// name is kept alive afterwards.
    /// </summary>
    public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType) {
        IntPtr native_name = name.instance;
        int native_objectType = (int)(objectType);
        IntPtr native_result = Djinee.DesignProject_TryGetByNameAndType_UString_PredefinedObjectType(instance, native_name, native_objectType);
        DomainObject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DomainObject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DomainObject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(name);
        return result;
    }

    public void GetAll(out Array_DomainObject aimObjects) {
        // aimObjects is always assigned, from Array_DomainObject.Factory.Get(), before the native
        // call, so the out parameter is set on every path that returns.
        aimObjects = Array_DomainObject.Factory.Get();
        IntPtr native_aimObjects = aimObjects.instance;
        // The array handle is passed by ref, but the local is not read after the call, so results
        // reach the caller only through the array wrapper created above.
        Djinee.DesignProject_GetAll_Array_DomainObject(instance, ref native_aimObjects);
        GC.KeepAlive(this);
        GC.KeepAlive(aimObjects);
    }

    public void GetAllByName(out Array_DomainObject aimObjects, UString name) {
        aimObjects = Array_DomainObject.Factory.Get();
        IntPtr native_aimObjects = aimObjects.instance;
        IntPtr native_name = name.instance;
        Djinee.DesignProject_GetAllByName_Array_DomainObject_UString(instance, ref native_aimObjects, native_name);
        GC.KeepAlive(this);
        GC.KeepAlive(aimObjects);
        GC.KeepAlive(name);
    }

    public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType) {
        aimObjects = Array_DomainObject.Factory.Get();
        IntPtr native_aimObjects = aimObjects.instance;
        int native_objectType = (int)(objectType);
        // Follows the same steps as GetAll, with a type filter added; GetAllByComponent below does
        // the same with a component type, and each filter is passed as its int value.
        Djinee.DesignProject_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref native_aimObjects, native_objectType);
        GC.KeepAlive(this);
        GC.KeepAlive(aimObjects);
    }

    public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType) {
        aimObjects = Array_DomainObject.Factory.Get();
        IntPtr native_aimObjects = aimObjects.instance;
        int native_componentType = (int)(componentType);
        Djinee.DesignProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref native_aimObjects, native_componentType);
        GC.KeepAlive(this);
        GC.KeepAlive(aimObjects);
    }

    public ObjectTree GetObjectTree() {
        // A zero handle gives null. Otherwise ObjectTree.Factory supplies the wrapper, and the
        // extra reference is released when the lookup reports found.
        IntPtr native_result = Djinee.DesignProject_GetObjectTree(instance);
        ObjectTree result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = ObjectTree.Factory.Get(out found, native_result);
            if (found) {
                Djinee.ObjectTree_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Parent and child are passed as ObjectID handles and kept alive until the native answer comes
    /// back; neither may be null, because their handles are read directly.
    /// </summary>
    public bool ObjectTree_CanDrop(ObjectID parentID, ObjectID childID) {
        IntPtr native_parentID = parentID.instance;
        IntPtr native_childID = childID.instance;
        bool result = Djinee.DesignProject_ObjectTree_CanDrop_ObjectID_ObjectID(instance, native_parentID, native_childID);
        GC.KeepAlive(this);
        GC.KeepAlive(parentID);
        GC.KeepAlive(childID);
        return result;
    }

    /// <summary>
    /// This method does not call ObjectTree_CanDrop first; a caller that needs that check has to
    /// call it before dropping.
    /// </summary>
    public void ObjectTree_Drop(ObjectID parentID, ObjectID childID) {
        IntPtr native_parentID = parentID.instance;
        IntPtr native_childID = childID.instance;
        Djinee.DesignProject_ObjectTree_Drop_ObjectID_ObjectID(instance, native_parentID, native_childID);
        GC.KeepAlive(this);
        GC.KeepAlive(parentID);
        GC.KeepAlive(childID);
    }

    /// <summary>
    /// The argument order differs from Drop: the child comes first and childBeforeID second, and
    /// there is no parent argument.
    /// </summary>
    public void ObjectTree_DropBefore(ObjectID childID, ObjectID childBeforeID) {
        IntPtr native_childID = childID.instance;
        IntPtr native_childBeforeID = childBeforeID.instance;
        Djinee.DesignProject_ObjectTree_DropBefore_ObjectID_ObjectID(instance, native_childID, native_childBeforeID);
        GC.KeepAlive(this);
        GC.KeepAlive(childID);
        GC.KeepAlive(childBeforeID);
    }
    /// <summary>
    /// The IsType_ queries return the native answer for this handle. Each AsType_ cast returns null
    /// for a zero handle and otherwise a wrapper from that type's factory, releasing this call's
    /// reference when the lookup reports found.
    /// </summary>
    public bool IsType_ObjectProvider() {
        bool result = Djinee.DesignProject_IsType_ObjectProvider(instance);
        GC.KeepAlive(this);
        return result;
    }
    public ObjectProvider AsType_ObjectProvider() {
        IntPtr native_result = Djinee.DesignProject_AsType_ObjectProvider(instance);
        ObjectProvider result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = ObjectProvider.Factory.Get(out found, native_result);
            if (found) {
                Djinee.ObjectProvider_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_ObjectContainer() {
        bool result = Djinee.DesignProject_IsType_ObjectContainer(instance);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// The same pattern applies to ObjectContainer, BaseProject, CompObjectTree and BaseTreeProject
    /// below, each with its own native cast and its own release call.
    /// </summary>
    public ObjectContainer AsType_ObjectContainer() {
        IntPtr native_result = Djinee.DesignProject_AsType_ObjectContainer(instance);
        ObjectContainer result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = ObjectContainer.Factory.Get(out found, native_result);
            if (found) {
                Djinee.ObjectContainer_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_BaseProject() {
        bool result = Djinee.DesignProject_IsType_BaseProject(instance);
        GC.KeepAlive(this);
        return result;
    }
    public BaseProject AsType_BaseProject() {
        IntPtr native_result = Djinee.DesignProject_AsType_BaseProject(instance);
        BaseProject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = BaseProject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.BaseProject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_CompObjectTree() {
        bool result = Djinee.DesignProject_IsType_CompObjectTree(instance);
        GC.KeepAlive(this);
        return result;
    }
    public CompObjectTree AsType_CompObjectTree() {
        IntPtr native_result = Djinee.DesignProject_AsType_CompObjectTree(instance);
        CompObjectTree result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = CompObjectTree.Factory.Get(out found, native_result);
            if (found) {
                Djinee.CompObjectTree_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_BaseTreeProject() {
        bool result = Djinee.DesignProject_IsType_BaseTreeProject(instance);
        GC.KeepAlive(this);
        return result;
    }
    public BaseTreeProject AsType_BaseTreeProject() {
        IntPtr native_result = Djinee.DesignProject_AsType_BaseTreeProject(instance);
        BaseTreeProject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = BaseTreeProject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.BaseTreeProject_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The unlocked read skips the lock once the factory exists; the second check under the write
    /// lock stops two first callers from creating two factories.
    /// </summary>
    public static DesignProjectFactory Factory {
        get {
            DesignProjectFactory instance = DesignProject.factoryInstance;
            if (null == instance) {
                locker.EnterWriteLock();
                if (null == DesignProject.factoryInstance) {
                    DesignProject.factoryInstance = new DesignProjectFactory();
                }
                instance = DesignProject.factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        }
    }
} // public class DesignProject
} // namespace BradaTo.SDK
#pragma warning restore CS0105
