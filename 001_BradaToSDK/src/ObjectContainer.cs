/*
 * Wraps native objects reached through the Djinee entry points in four managed classes. Each
 * wrapper holds one native handle in `instance`, and its instance methods pass that handle to a
 * matching Djinee function. A null argument is sent as a zero handle, and any handle that comes
 * back is turned into a wrapper by the class's factory. GC.KeepAlive after each call stops a
 * wrapper's finalizer from releasing its handle while native code still uses it. Each class lazily
 * builds one static factory under its own lock. In this document, the factories' CreateManaged is
 * the only place that constructs wrappers, and each wrapper's finalizer releases the handle it
 * holds.
 */
namespace BradaTo.SDK
{
    using System;

    /// <summary>
    /// Managed face of a native object container. It registers and unregisters objects, looks them
    /// up by Guid, ObjectID, name or type, and runs bulk queries into fresh arrays. It also tests
    /// and casts the native object against related native types. A failed lookup or cast gives
    /// null, not an exception.
    /// </summary>
    public class ObjectContainer
    {
        /// <summary>
        /// The result is not reported back. Whether the object was registered can only be learned
        /// afterwards through IsRegistered.
        /// </summary>
        public void TryRegisterObject(DomainObject newObject)
        {
            // A null object becomes IntPtr.Zero, so the native side, not this wrapper, decides
            // what registering "nothing" means.
            nint local1 = (newObject != null) ? newObject.instance : IntPtr.Zero;
            Djinee.ObjectContainer_TryRegisterObject_DomainObject(this.instance, local1);
            // Without this, `this` could become unreachable after `this.instance` is read, and its
            // finalizer could release the handle while the native call is still using it.
            GC.KeepAlive(this);
            // Keeps the argument reachable until the native call has returned, for the same reason
            // as the container itself.
            if (newObject != null)
            {
                GC.KeepAlive(newObject);
            }
        }

        /// <summary>
        /// Mirrors TryRegisterObject, with the same null-to-zero conversion. Any outcome stays on
        /// the native side.
        /// </summary>
        public void TryUnregisterObject(DomainObject newObject)
        {
            nint local1 = (newObject != null) ? newObject.instance : IntPtr.Zero;
            Djinee.ObjectContainer_TryUnregisterObject_DomainObject(this.instance, local1);
            GC.KeepAlive(this);
            if (newObject != null)
            {
                GC.KeepAlive(newObject);
            }
        }

        /// <summary>
        /// The boolean comes straight from the native call. A null argument is asked about as a
        /// zero handle instead of throwing here.
        /// </summary>
        public bool IsRegistered(DomainObject aobject)
        {
            nint local1 = (aobject != null) ? aobject.instance : IntPtr.Zero;
            bool local2 = Djinee.ObjectContainer_IsRegistered_DomainObject(this.instance, local1);
            GC.KeepAlive(this);
            if (aobject != null)
            {
                GC.KeepAlive(aobject);
            }
            return local2;
        }

        /// <summary>
        /// Looks up one object by Guid and returns null when the native side hands back a zero
        /// handle. Unlike the object-taking methods, the key is dereferenced directly, so a null
        /// instanceID throws NullReferenceException before any native call.
        /// </summary>
        public DomainObject TryGetById(Guid instanceID)
        {
            nint local1 = instanceID.instance;
            nint local2 = Djinee.ObjectContainer_TryGetById_Guid(this.instance, local1);
            bool found = false;
            // A zero handle short-circuits to null, so the factory is only asked to wrap a real
            // handle.
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            // The factory's out flag decides whether the handle from the native call is released
            // right here. When the flag stays false, the handle is left with the wrapper the
            // factory returned.
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            // The Guid wrapper must outlive the native call, because only its raw handle was
            // passed.
            GC.KeepAlive(instanceID);
            return local4;
        }

        /// <summary>
        /// Same shape as TryGetById, but keyed by an ObjectID. A null objectID throws when its
        /// handle is read.
        /// </summary>
        public DomainObject TryGetByObjectID(ObjectID objectID)
        {
            nint local1 = objectID.instance;
            nint local2 = Djinee.ObjectContainer_TryGetByObjectID_ObjectID(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
            return local4;
        }

        /// <summary>
        /// Same lookup keyed by a UString. A null name throws before the native call.
        /// </summary>
        public DomainObject TryGetByName(UString name)
        {
            nint local1 = name.instance;
            nint local2 = Djinee.ObjectContainer_TryGetByName_UString(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return local4;
        }

        /// <summary>
        /// The enum goes across as its underlying int, so only the numeric value matters to the
        /// native side. No KeepAlive is needed for a value type.
        /// </summary>
        public DomainObject TryGetByType(PredefinedObjectType objectType)
        {
            int local1 = (int) objectType;
            nint local2 = Djinee.ObjectContainer_TryGetByType_PredefinedObjectType(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            return local4;
        }

        /// <summary>
        /// Both keys travel in one native call. Only the name needs keeping alive, since the type
        /// is passed as a plain int.
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
        {
            nint local1 = name.instance;
            int local2 = (int) objectType;
            nint local3 = Djinee.ObjectContainer_TryGetByNameAndType_UString_PredefinedObjectType(this.instance, local1, local2);
            bool found = false;
            DomainObject local5 = (IntPtr.Zero == local3) ? default(DomainObject) : DomainObject.Factory.Get(out found, local3);
            if (found)
            {
                Djinee.DomainObject_Release(local3);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return local5;
        }

        /// <summary>
        /// A new array is created on every call and assigned to the out parameter before the native
        /// call runs. The caller therefore gets the array this method created even when nothing
        /// matches.
        /// </summary>
        public void GetAll(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            // Only the local copy of the handle is passed by reference, so aimObjects keeps the
            // wrapper and handle it was created with, whatever the native side writes into the
            // local.
            Djinee.ObjectContainer_GetAll_Array_DomainObject(this.instance, ref local1);
            GC.KeepAlive(this);
            // Keeps the result array alive until the native call that receives results through its
            // handle has finished.
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Same bulk pattern as GetAll, narrowed by a name whose handle is read directly. A null
        /// name throws after the array has already been created.
        /// </summary>
        public void GetAllByName(out Array_DomainObject aimObjects, UString name)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            nint local2 = name.instance;
            Djinee.ObjectContainer_GetAllByName_Array_DomainObject_UString(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(name);
        }

        /// <summary>
        /// Bulk query narrowed by object type, passed as its int value.
        /// </summary>
        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            int local2 = (int) objectType;
            Djinee.ObjectContainer_GetAllByType_Array_DomainObject_PredefinedObjectType(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Uses a component type rather than an object type as the filter. It is likewise passed as
        /// its int value.
        /// </summary>
        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            int local2 = (int) componentType;
            Djinee.ObjectContainer_GetAllByComponent_Array_DomainObject_PredefinedComponentType(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Native runtime type test. It pairs with AsType_ObjectProvider, which gives null in the
        /// cases where this would be false only if the native cast and test agree.
        /// </summary>
        public bool IsType_ObjectProvider()
        {
            bool local1 = Djinee.ObjectContainer_IsType_ObjectProvider(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// The native cast gives a zero handle when it fails, which becomes null here, so callers
        /// can test the result for null instead of calling the IsType method first.
        /// </summary>
        public ObjectProvider AsType_ObjectProvider()
        {
            nint local1 = Djinee.ObjectContainer_AsType_ObjectProvider(this.instance);
            bool found = false;
            ObjectProvider local3 = (IntPtr.Zero == local1) ? default(ObjectProvider) : ObjectProvider.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.ObjectProvider_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_ObjectContainer()
        {
            bool local1 = Djinee.ObjectContainer_IsType_ObjectContainer(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// Here the unqualified Factory is this class's own static Factory property. The cast
        /// result is released with ObjectContainer_Release, matching its type.
        /// </summary>
        public ObjectContainer AsType_ObjectContainer()
        {
            nint local1 = Djinee.ObjectContainer_AsType_ObjectContainer(this.instance);
            bool found = false;
            ObjectContainer local3 = (IntPtr.Zero == local1) ? default(ObjectContainer) : Factory.Get(out found, local1);
            if (found)
            {
                Djinee.ObjectContainer_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        /// <summary>
        /// The IsType/AsType pairs from here on repeat the ObjectProvider pattern. Each cast
        /// releases its handle with the release function of its own target type, so a new pair must
        /// use the matching Djinee release call.
        /// </summary>
        public bool IsType_BaseProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_BaseProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public BaseProject AsType_BaseProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_BaseProject(this.instance);
            bool found = false;
            BaseProject local3 = (IntPtr.Zero == local1) ? default(BaseProject) : BaseProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.BaseProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_CompProperties()
        {
            bool local1 = Djinee.ObjectContainer_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public CompProperties AsType_CompProperties()
        {
            nint local1 = Djinee.ObjectContainer_AsType_CompProperties(this.instance);
            bool found = false;
            CompProperties local3 = (IntPtr.Zero == local1) ? default(CompProperties) : CompProperties.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.CompProperties_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_EnergyDefinitionProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_EnergyDefinitionProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// As with every cast here, the target type's Factory wraps the handle, and
        /// EnergyDefinitionProject_Release drops the extra reference when the factory flag is set.
        /// </summary>
        public EnergyDefinitionProject AsType_EnergyDefinitionProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_EnergyDefinitionProject(this.instance);
            bool found = false;
            EnergyDefinitionProject local3 = (IntPtr.Zero == local1) ? default(EnergyDefinitionProject) : EnergyDefinitionProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.EnergyDefinitionProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_CompObjectTree()
        {
            bool local1 = Djinee.ObjectContainer_IsType_CompObjectTree(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public CompObjectTree AsType_CompObjectTree()
        {
            nint local1 = Djinee.ObjectContainer_AsType_CompObjectTree(this.instance);
            bool found = false;
            CompObjectTree local3 = (IntPtr.Zero == local1) ? default(CompObjectTree) : CompObjectTree.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.CompObjectTree_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_BaseTreeProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_BaseTreeProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public BaseTreeProject AsType_BaseTreeProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_BaseTreeProject(this.instance);
            bool found = false;
            BaseTreeProject local3 = (IntPtr.Zero == local1) ? default(BaseTreeProject) : BaseTreeProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.BaseTreeProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_DesignProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_DesignProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public DesignProject AsType_DesignProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_DesignProject(this.instance);
            bool found = false;
            DesignProject local3 = (IntPtr.Zero == local1) ? default(DesignProject) : DesignProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.DesignProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_InventoryProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_InventoryProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public InventoryProject AsType_InventoryProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_InventoryProject(this.instance);
            bool found = false;
            InventoryProject local3 = (IntPtr.Zero == local1) ? default(InventoryProject) : InventoryProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.InventoryProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_SpotlightAlgorithmProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_SpotlightAlgorithmProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public SpotlightAlgorithmProject AsType_SpotlightAlgorithmProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_SpotlightAlgorithmProject(this.instance);
            bool found = false;
            SpotlightAlgorithmProject local3 = (IntPtr.Zero == local1) ? default(SpotlightAlgorithmProject) : SpotlightAlgorithmProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.SpotlightAlgorithmProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_ObjLibProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_ObjLibProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public ObjLibProject AsType_ObjLibProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_ObjLibProject(this.instance);
            bool found = false;
            ObjLibProject local3 = (IntPtr.Zero == local1) ? default(ObjLibProject) : ObjLibProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.ObjLibProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_SDK_Project()
        {
            bool local1 = Djinee.ObjectContainer_IsType_SDK_Project(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// Same cast pattern for SDK_Project, released through SDK_Project_Release.
        /// </summary>
        public SDK_Project AsType_SDK_Project()
        {
            nint local1 = Djinee.ObjectContainer_AsType_SDK_Project(this.instance);
            bool found = false;
            SDK_Project local3 = (IntPtr.Zero == local1) ? default(SDK_Project) : SDK_Project.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.SDK_Project_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_CompGetGeoSystem()
        {
            bool local1 = Djinee.ObjectContainer_IsType_CompGetGeoSystem(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        public CompGetGeoSystem AsType_CompGetGeoSystem()
        {
            nint local1 = Djinee.ObjectContainer_AsType_CompGetGeoSystem(this.instance);
            bool found = false;
            CompGetGeoSystem local3 = (IntPtr.Zero == local1) ? default(CompGetGeoSystem) : CompGetGeoSystem.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.CompGetGeoSystem_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        public bool IsType_KorFinProject()
        {
            bool local1 = Djinee.ObjectContainer_IsType_KorFinProject(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// Last cast pair of this class. It follows the same zero-to-null and flag-driven release
        /// steps.
        /// </summary>
        public KorFinProject AsType_KorFinProject()
        {
            nint local1 = Djinee.ObjectContainer_AsType_KorFinProject(this.instance);
            bool found = false;
            KorFinProject local3 = (IntPtr.Zero == local1) ? default(KorFinProject) : KorFinProject.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.KorFinProject_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        /// <summary>
        /// Lazily creates the single factory for this class. The first read is done without the
        /// lock so that later calls pay nothing.
        /// </summary>
        public static ObjectContainerFactory Factory
        {
            get
            {
                ObjectContainerFactory fac = factoryInstance;
                if (fac == null)
                {
                    // Two threads can both see null on the unlocked read. The second check under
                    // the write lock ensures only the first of them creates the factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ObjectContainerFactory();
                    }
                    // The value is re-read inside the lock, so a thread that lost the race still
                    // returns the factory the winner stored.
                    fac = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fac;
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper. Zero means it has never been set or has already
        /// been released by the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Only reachable inside the assembly. The assertion catches attempts to wrap a zero
        /// handle, which would otherwise look like an already released wrapper.
        /// </summary>
        internal ObjectContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Releases the native handle once. Zeroing it afterwards makes a second pass through this
        /// code a no-op.
        /// </summary>
        ~ObjectContainer()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.ObjectContainer_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        //**************************************************
        //
        // A simple and rather basic factory used internally
        //
        //**************************************************
        public class ObjectContainerFactory : DjineeFactory<ObjectContainer>
        {
            /// <summary>
            /// Asks the native side for a new or shared container with no arguments, then wraps it.
            /// It gives null if the native side returns a zero handle.
            /// </summary>
            public ObjectContainer Get()
            {
                nint native = Djinee.ObjectContainer_Factory_Get();
                bool needsRelease = false;
                ObjectContainer result = (IntPtr.Zero == native) ? default(ObjectContainer) : Factory.Get(out needsRelease, native);
                // As with the lookups, the handle is released here only when the factory sets the
                // flag. Otherwise it stays with the returned wrapper.
                if (needsRelease)
                {
                    Djinee.ObjectContainer_Release(native);
                }
                return result;
            }

            /// <summary>
            /// Called by the DjineeFactory base to build a wrapper for a non-zero handle. The new
            /// wrapper takes over releasing that handle in its finalizer.
            /// </summary>
            internal override ObjectContainer CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ObjectContainer(native);
            }
        }

        /// <summary>
        /// Set once by the Factory property and never cleared in this code.
        /// </summary>
        private static ObjectContainerFactory factoryInstance = null;
        /// <summary>
        /// Each wrapper class has its own lock, so creating one class's factory never waits on
        /// another's.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }

    /// <summary>
    /// Wrapper for a native request container. Callers read the filter the request carries (id,
    /// name or type), check whether it asks for several objects, and add the objects that answer
    /// it.
    /// </summary>
    public class RequestObjectContainer
    {
        /// <summary>
        /// The answer comes straight from the native request. This wrapper keeps no state of its
        /// own.
        /// </summary>
        public bool IsMultiRequest()
        {
            bool local1 = Djinee.RequestObjectContainer_IsMultiRequest(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// The Guid is created and assigned before the native call, so aimFilterId is set even when
        /// the method returns false. Callers should rely on its contents only when the result is
        /// true.
        /// </summary>
        public bool TryFilterByID(out Guid aimFilterId)
        {
            aimFilterId = Guid.Factory.Get();
            nint local1 = aimFilterId.instance;
            bool local2 = Djinee.RequestObjectContainer_TryFilterByID_Guid(this.instance, ref local1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimFilterId);
            return local2;
        }

        /// <summary>
        /// Same pattern as TryFilterByID, with the name filter received through a fresh UString.
        /// </summary>
        public bool TryFilterByName(out UString aimFilterName)
        {
            aimFilterName = UString.Factory.Get();
            nint local1 = aimFilterName.instance;
            bool local2 = Djinee.RequestObjectContainer_TryFilterByName_UString(this.instance, ref local1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimFilterName);
            return local2;
        }

        /// <summary>
        /// The caller's value goes in as an int, and whatever int the native side leaves behind is
        /// cast back into aimObjectType. This happens whether the result is true or false. If the
        /// native side does not write, the caller's original value is kept.
        /// </summary>
        public bool TryFilterByType(ref PredefinedObjectType aimObjectType)
        {
            int local1 = (int) aimObjectType;
            bool local2 = Djinee.RequestObjectContainer_TryFilterByType_PredefinedObjectType(this.instance, ref local1);
            GC.KeepAlive(this);
            // The cast back is unchecked, so an int with no named enum member still ends up in
            // aimObjectType as that raw number.
            aimObjectType = (PredefinedObjectType)local1;
            return local2;
        }

        /// <summary>
        /// Adds one answering object to the request. A null object is sent as a zero handle, and
        /// the native side decides what that means.
        /// </summary>
        public void AddObject(DomainObject requestObject)
        {
            nint local1 = (requestObject != null) ? requestObject.instance : IntPtr.Zero;
            Djinee.RequestObjectContainer_AddObject_DomainObject(this.instance, local1);
            GC.KeepAlive(this);
            if (requestObject != null)
            {
                GC.KeepAlive(requestObject);
            }
        }

        /// <summary>
        /// Same double-checked lazy creation as ObjectContainer.Factory, using this class's own
        /// lock and field.
        /// </summary>
        public static RequestObjectContainerFactory Factory
        {
            get
            {
                RequestObjectContainerFactory fac = factoryInstance;
                if (fac == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new RequestObjectContainerFactory();
                    }
                    fac = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fac;
            }
        }

        /// <summary>
        /// Native handle of the request. It is zero before construction finishes or after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal RequestObjectContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Same single release and zeroing as the other wrappers.
        /// </summary>
        ~RequestObjectContainer()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.RequestObjectContainer_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        //**************************************************
        //
        // A simple and rather basic factory used internally
        //
        //**************************************************
        public class RequestObjectContainerFactory : DjineeFactory<RequestObjectContainer>
        {
            /// <summary>
            /// This factory only turns existing handles into wrappers. It has no parameterless Get
            /// of its own.
            /// </summary>
            internal override RequestObjectContainer CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new RequestObjectContainer(native);
            }
        }

        private static RequestObjectContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }

    /// <summary>
    /// Wrapper for a native object requester. It offers the same read-only lookups and bulk queries
    /// as ObjectContainer, but no registration, and exposes an OnRequestObjects event backed by
    /// native handler handles.
    /// </summary>
    public class ObjectRequester
    {
        //**************************************************
        //
        // All custom code for a typed callback
        //
        //**************************************************
        public event RequestObjectsCallback OnRequestObjects
        {
            // RequestObjectsMap.Create turns the managed delegate into a native handler handle,
            // which is then appended to this requester's list.
            add
            {
                nint objecthandleLhS = RequestObjectsMap.Create(value);
                Djinee.ObjectRequester_OnRequestObjects_Append_DjineeRequestObjectsHandler(this.instance, objecthandleLhS);
                // Once appended, this method gives up its own reference to the handler handle.
                // Whatever the native list holds is what keeps the handler in place.
                Djinee.RequestObjectsHandler_Release(objecthandleLhS);
            }
            // Removal looks up the handle created for this delegate. A delegate that was never
            // added, or that the map does not know, gives zero and is ignored.
            remove
            {
                nint objecthandleLhS = RequestObjectsMap.TryGetHandler(value);
                if (IntPtr.Zero != objecthandleLhS)
                {
                    Djinee.ObjectRequester_OnRequestObjects_Remove_DjineeRequestObjectsHandler(this.instance, objecthandleLhS);
                }
            }
        }
        /// <summary>
        /// Same membership test as ObjectContainer.IsRegistered, sent to the requester's native
        /// object.
        /// </summary>
        public bool IsRegistered(DomainObject aobject)
        {
            nint local1 = (aobject != null) ? aobject.instance : IntPtr.Zero;
            bool local2 = Djinee.ObjectRequester_IsRegistered_DomainObject(this.instance, local1);
            GC.KeepAlive(this);
            if (aobject != null)
            {
                GC.KeepAlive(aobject);
            }
            return local2;
        }

        /// <summary>
        /// Lookup by Guid, with the same zero-to-null and flag-driven release steps. A null
        /// instanceID throws before the native call.
        /// </summary>
        public DomainObject TryGetById(Guid instanceID)
        {
            nint local1 = instanceID.instance;
            nint local2 = Djinee.ObjectRequester_TryGetById_Guid(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(instanceID);
            return local4;
        }

        public DomainObject TryGetByObjectID(ObjectID objectID)
        {
            nint local1 = objectID.instance;
            nint local2 = Djinee.ObjectRequester_TryGetByObjectID_ObjectID(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
            return local4;
        }

        /// <summary>
        /// Name lookup. A null name throws when its handle is read.
        /// </summary>
        public DomainObject TryGetByName(UString name)
        {
            nint local1 = name.instance;
            nint local2 = Djinee.ObjectRequester_TryGetByName_UString(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return local4;
        }

        public DomainObject TryGetByType(PredefinedObjectType objectType)
        {
            int local1 = (int) objectType;
            nint local2 = Djinee.ObjectRequester_TryGetByType_PredefinedObjectType(this.instance, local1);
            bool found = false;
            DomainObject local4 = (IntPtr.Zero == local2) ? default(DomainObject) : DomainObject.Factory.Get(out found, local2);
            if (found)
            {
                Djinee.DomainObject_Release(local2);
            }
            GC.KeepAlive(this);
            return local4;
        }

        /// <summary>
        /// Combined name and type lookup. Only the name wrapper needs keeping alive.
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
        {
            nint local1 = name.instance;
            int local2 = (int) objectType;
            nint local3 = Djinee.ObjectRequester_TryGetByNameAndType_UString_PredefinedObjectType(this.instance, local1, local2);
            bool found = false;
            DomainObject local5 = (IntPtr.Zero == local3) ? default(DomainObject) : DomainObject.Factory.Get(out found, local3);
            if (found)
            {
                Djinee.DomainObject_Release(local3);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return local5;
        }

        /// <summary>
        /// Fills a fresh array created on each call. As in ObjectContainer, only the local handle
        /// copy is passed by reference.
        /// </summary>
        public void GetAll(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            Djinee.ObjectRequester_GetAll_Array_DomainObject(this.instance, ref local1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        public void GetAllByName(out Array_DomainObject aimObjects, UString name)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            nint local2 = name.instance;
            Djinee.ObjectRequester_GetAllByName_Array_DomainObject_UString(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(name);
        }

        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            int local2 = (int) objectType;
            Djinee.ObjectRequester_GetAllByType_Array_DomainObject_PredefinedObjectType(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Bulk query filtered by component type, passed as an int.
        /// </summary>
        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            int local2 = (int) componentType;
            Djinee.ObjectRequester_GetAllByComponent_Array_DomainObject_PredefinedComponentType(this.instance, ref local1, local2);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        public bool IsType_ObjectProvider()
        {
            bool local1 = Djinee.ObjectRequester_IsType_ObjectProvider(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// Gives null when the native cast yields a zero handle. The handle is released through
        /// ObjectProvider_Release when the factory flag is set.
        /// </summary>
        public ObjectProvider AsType_ObjectProvider()
        {
            nint local1 = Djinee.ObjectRequester_AsType_ObjectProvider(this.instance);
            bool found = false;
            ObjectProvider local3 = (IntPtr.Zero == local1) ? default(ObjectProvider) : ObjectProvider.Factory.Get(out found, local1);
            if (found)
            {
                Djinee.ObjectProvider_Release(local1);
            }
            GC.KeepAlive(this);
            return local3;
        }

        /// <summary>
        /// One factory per class, created on first use under this class's write lock.
        /// </summary>
        public static ObjectRequesterFactory Factory
        {
            get
            {
                ObjectRequesterFactory fac = factoryInstance;
                if (fac == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ObjectRequesterFactory();
                    }
                    fac = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fac;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal ObjectRequester(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Releases the requester's handle once. Event handlers appended to it are not touched
        /// here.
        /// </summary>
        ~ObjectRequester()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.ObjectRequester_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        //**************************************************
        //
        // A simple and rather basic factory used internally
        //
        //**************************************************
        public class ObjectRequesterFactory : DjineeFactory<ObjectRequester>
        {
            /// <summary>
            /// Builds a requester from the native factory with no arguments. It gives null when the
            /// native side returns a zero handle.
            /// </summary>
            public ObjectRequester Get()
            {
                nint native = Djinee.ObjectRequester_Factory_Get();
                bool needsRelease = false;
                ObjectRequester result = (IntPtr.Zero == native) ? default(ObjectRequester) : Factory.Get(out needsRelease, native);
                if (needsRelease)
                {
                    Djinee.ObjectRequester_Release(native);
                }
                return result;
            }

            /// <summary>
            /// Wraps a non-zero handle. The wrapper's finalizer later releases it.
            /// </summary>
            internal override ObjectRequester CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ObjectRequester(native);
            }
        }

        private static ObjectRequesterFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }

    /// <summary>
    /// Wrapper for a native record of changes. It lists created and removed objects in fresh arrays
    /// and exposes changed objects one at a time through a count and an indexed accessor. The
    /// native object is built from an ObjectProvider through the factory.
    /// </summary>
    public class UpdateContainer
    {
        /// <summary>
        /// Created objects land in a new array each call. The caller gets that array even if it
        /// stays empty.
        /// </summary>
        public void GetCreatedObjects(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            Djinee.UpdateContainer_GetCreatedObjects_Array_DomainObject(this.instance, ref local1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Same as GetCreatedObjects, for removed objects.
        /// </summary>
        public void GetRemovedObjects(out Array_DomainObject aimObjects)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint local1 = aimObjects.instance;
            Djinee.UpdateContainer_GetRemovedObjects_Array_DomainObject(this.instance, ref local1);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }

        /// <summary>
        /// Count of changed objects, read straight from the native side on every call.
        /// </summary>
        public int Djinee_GetNumChangedObjects()
        {
            int local1 = Djinee.UpdateContainer_Djinee_GetNumChangedObjects(this.instance);
            GC.KeepAlive(this);
            return local1;
        }

        /// <summary>
        /// Reads one change by index. The index is passed to the native call unchecked, so any
        /// range rule is enforced there. The Guid is always created, but each old or new object may
        /// come back as null.
        /// </summary>
        public void Djinee_GetObjectChangeAt(out Guid aimObjectId, out DomainObject aimOldObject, out DomainObject aimNewObject, int index)
        {
            aimObjectId = Guid.Factory.Get();
            nint local1 = aimObjectId.instance;
            // Both handles start at zero, so an object the native side does not fill in becomes
            // null below.
            nint local2 = IntPtr.Zero;
            nint local3 = IntPtr.Zero;
            Djinee.UpdateContainer_Djinee_GetObjectChangeAt_Guid_DomainObject_DomainObject_IndexT(this.instance, ref local1, ref local2, ref local3, index);
            GC.KeepAlive(this);
            // Only the Guid wrapper was passed as a handle. The two object slots were plain
            // locals, which need no keeping alive.
            GC.KeepAlive(aimObjectId);
            // The old and new slots are converted independently. Either can be null while the
            // other is set.
            if (IntPtr.Zero == local2)
            {
                aimOldObject = default(DomainObject);
            }
            else
            {
                bool found = false;
                aimOldObject = DomainObject.Factory.Get(out found, local2);
                // As elsewhere, the handle is released here only when the factory sets the flag.
                if (found)
                {
                    Djinee.DomainObject_Release(local2);
                }
            }
            if (IntPtr.Zero == local3)
            {
                aimNewObject = default(DomainObject);
            }
            else
            {
                bool found = false;
                aimNewObject = DomainObject.Factory.Get(out found, local3);
                if (found)
                {
                    Djinee.DomainObject_Release(local3);
                }
            }
        }

        /// <summary>
        /// Lazily creates this class's factory with the same double-checked pattern and its own
        /// lock.
        /// </summary>
        public static UpdateContainerFactory Factory
        {
            get
            {
                UpdateContainerFactory fac = factoryInstance;
                if (fac == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new UpdateContainerFactory();
                    }
                    fac = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fac;
            }
        }

        /// <summary>
        /// Handle of the native change record. Zero means it is not set or has been released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal UpdateContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Single release with zeroing, as in the other wrappers.
        /// </summary>
        ~UpdateContainer()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.UpdateContainer_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        //**************************************************
        //
        // A simple and rather basic factory used internally
        //
        //**************************************************
        public class UpdateContainerFactory : DjineeFactory<UpdateContainer>
        {
            /// <summary>
            /// Creates a change record for the given provider. A null provider is sent as a zero
            /// handle, and the result is null when the native side returns zero.
            /// </summary>
            public UpdateContainer Get(ObjectProvider objectProvider)
            {
                nint local1 = (objectProvider != null) ? objectProvider.instance : IntPtr.Zero;
                nint local2 = Djinee.UpdateContainer_Factory_Get_ObjectProvider(local1);
                bool found = false;
                // The factory is reached through UpdateContainer.Factory explicitly. Its
                // two-argument Get wraps the handle and sets the release flag.
                UpdateContainer local4 = (IntPtr.Zero == local2) ? default(UpdateContainer) : UpdateContainer.Factory.Get(out found, local2);
                if (found)
                {
                    Djinee.UpdateContainer_Release(local2);
                }
                // Keeps the provider alive until after the native factory call, since only its raw
                // handle was passed.
                if (objectProvider != null)
                {
                    GC.KeepAlive(objectProvider);
                }
                return local4;
            }

            /// <summary>
            /// Wraps a non-zero handle in a new UpdateContainer, which releases it in its
            /// finalizer.
            /// </summary>
            internal override UpdateContainer CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new UpdateContainer(native);
            }
        }

        /// <summary>
        /// Set once by the Factory property and shared by all callers afterwards.
        /// </summary>
        private static UpdateContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
