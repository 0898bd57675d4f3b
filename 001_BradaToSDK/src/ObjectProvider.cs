/*
 * Wraps a native object handle and exposes lookups of domain objects plus checked conversions to
 * related native types. Each method passes the handles of this wrapper and its arguments, or enum
 * values as ints, to a Djinee native routine. A returned handle is turned into a managed wrapper
 * through that type's factory, and a zero handle becomes null. GC.KeepAlive calls after each
 * native call keep the wrappers reachable until the call has finished, so a finalizer cannot
 * release a handle while native code still uses it. The finalizer releases this wrapper's own
 * handle once, when it is collected.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class ObjectProvider
    {
        /// <summary>
        /// Asks the native side whether the given object is registered with this provider and
        /// returns its answer unchanged.
        /// </summary>
        public bool IsRegistered(DomainObject aobject)
        {
            // A null argument is sent as a zero handle rather than throwing, so the native routine
            // decides what an absent object means.
            nint a_aobject = (aobject != null ? aobject.instance : IntPtr.Zero);
            bool retval = Djinee.ObjectProvider_IsRegistered_DomainObject(instance, a_aobject);
            // Keeps this wrapper alive past the native call; without it the finalizer could
            // release instance while the call is still using it.
            GC.KeepAlive(this);
            // Only a non-null argument has a wrapper whose handle needs protecting from
            // collection.
            if (aobject != null) { GC.KeepAlive(aobject); }
            return retval;
        }
        /// <summary>
        /// Looks up a domain object by its id and returns null when the native lookup gives a zero
        /// handle.
        /// </summary>
        public DomainObject TryGetById(Guid instanceID)
        {
            // Reading instance on a null id throws NullReferenceException before any native call
            // is made.
            nint a_instanceID = instanceID.instance;
            nint retval = Djinee.ObjectProvider_TryGetById_Guid(instance, a_instanceID);
            DomainObject ret;
            // A zero handle means nothing matched, so no factory call or release happens on this
            // path.
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                // The factory may hand back a wrapper that already exists for this handle. When it
                // sets found, the handle returned by this call is released here, so this
                // method keeps no reference of its own.
                ret = DomainObject.Factory.Get(out found, retval);
                if(found) Djinee.DomainObject_Release(retval);
            }
            GC.KeepAlive(this);
            // The id wrapper is kept alive because its handle was passed to the native lookup.
            GC.KeepAlive(instanceID);
            return ret;
        }
        /// <summary>
        /// Same lookup pattern as TryGetById, keyed on an ObjectID handle; null when nothing is
        /// found.
        /// </summary>
        public DomainObject TryGetByObjectID(ObjectID objectID)
        {
            nint a_objectID = objectID.instance;
            nint retval = Djinee.ObjectProvider_TryGetByObjectID_ObjectID(instance, a_objectID);
            DomainObject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                // As in TryGetById, a handle that already has a wrapper is released right away, so
                // each native handle is held by one wrapper.
                ret = DomainObject.Factory.Get(out found, retval);
                if(found) Djinee.DomainObject_Release(retval);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
            return ret;
        }
        /// <summary>
        /// Looks up a domain object by name; a null name throws NullReferenceException when its
        /// handle is read.
        /// </summary>
        public DomainObject TryGetByName(UString name)
        {
            nint a_name = name.instance;
            nint retval = Djinee.ObjectProvider_TryGetByName_UString(instance, a_name);
            DomainObject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = DomainObject.Factory.Get(out found, retval);
                if(found) Djinee.DomainObject_Release(retval);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return ret;
        }
        /// <summary>
        /// Looks up a domain object by predefined type; only this wrapper needs keeping alive,
        /// since the enum is passed by value.
        /// </summary>
        public DomainObject TryGetByType(PredefinedObjectType objectType)
        {
            // The enum crosses to native code as its underlying int value, so native code and this
            // enum must agree on those values.
            int a_objectType = (int)objectType;
            nint retval = Djinee.ObjectProvider_TryGetByType_PredefinedObjectType(instance, a_objectType);
            DomainObject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = DomainObject.Factory.Get(out found, retval);
                if(found) Djinee.DomainObject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Combines the name and type filters in one native call; only the name wrapper needs
        /// GC.KeepAlive, because the type is passed as an int.
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
        {
            nint a_name = name.instance;
            int a_objectType = (int)objectType;
            nint retval = Djinee.ObjectProvider_TryGetByNameAndType_UString_PredefinedObjectType(instance, a_name, a_objectType);
            DomainObject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = DomainObject.Factory.Get(out found, retval);
                if(found) Djinee.DomainObject_Release(retval);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return ret;
        }
        /// <summary>
        /// Results come back through a new array wrapper, created before the native call so its
        /// handle can be passed in.
        /// </summary>
        public void GetAll(out Array_DomainObject aimObjects)
        {
            // The array is created first because the native routine receives the array's handle,
            // not a managed collection.
            aimObjects = Array_DomainObject.Factory.Get();
            nint a_aimObjects = aimObjects.instance;
            // The handle goes by reference to match the native signature; the caller gets the
            // wrapper that was created above.
            Djinee.ObjectProvider_GetAll_Array_DomainObject(instance, ref a_aimObjects);
            GC.KeepAlive(this);
            // Keeps the new array reachable until the native call that uses its handle has
            // returned.
            GC.KeepAlive(aimObjects);
        }
        /// <summary>
        /// Same pattern as GetAll, with the result filtered by name; a null name throws before the
        /// array is used.
        /// </summary>
        public void GetAllByName(out Array_DomainObject aimObjects, UString name)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint a_aimObjects = aimObjects.instance;
            nint a_name = name.instance;
            Djinee.ObjectProvider_GetAllByName_Array_DomainObject_UString(instance, ref a_aimObjects, a_name);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(name);
        }
        /// <summary>
        /// Same pattern as GetAll, with the result filtered by a predefined object type passed as
        /// its int value.
        /// </summary>
        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint a_aimObjects = aimObjects.instance;
            int a_objectType = (int)objectType;
            Djinee.ObjectProvider_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref a_aimObjects, a_objectType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        /// <summary>
        /// Same pattern as GetAll, with the result filtered by a predefined component type passed
        /// as its int value.
        /// </summary>
        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
        {
            aimObjects = Array_DomainObject.Factory.Get();
            nint a_aimObjects = aimObjects.instance;
            int a_componentType = (int)componentType;
            Djinee.ObjectProvider_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref a_aimObjects, a_componentType);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjects);
        }
        /// <summary>
        /// Each IsType_ method asks the native side whether this object is of the named type; the
        /// matching AsType_ method returns the converted wrapper or null.
        /// </summary>
        public bool IsType_ObjectProvider()
        {
            bool retval = Djinee.ObjectProvider_IsType_ObjectProvider(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Converts to an ObjectProvider through the native cast, which may yield another handle to
        /// the same native object.
        /// </summary>
        public ObjectProvider AsType_ObjectProvider()
        {
            nint retval = Djinee.ObjectProvider_AsType_ObjectProvider(instance);
            ObjectProvider ret;
            // A zero handle from the cast means the conversion failed, and the caller gets null.
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                // Each AsType_ method uses the target type's own factory and, when a wrapper
                // already exists, that type's release function; a mismatch would release through
                // the wrong entry point.
                ret = ObjectProvider.Factory.Get(out found, retval);
                if(found) Djinee.ObjectProvider_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Type check for ObjectContainer; pair it with AsType_ObjectContainer to get the converted
        /// wrapper.
        /// </summary>
        public bool IsType_ObjectContainer()
        {
            bool retval = Djinee.ObjectProvider_IsType_ObjectContainer(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns null when this object cannot be viewed as an ObjectContainer, otherwise its
        /// wrapper.
        /// </summary>
        public ObjectContainer AsType_ObjectContainer()
        {
            nint retval = Djinee.ObjectProvider_AsType_ObjectContainer(instance);
            ObjectContainer ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = ObjectContainer.Factory.Get(out found, retval);
                if(found) Djinee.ObjectContainer_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_BaseProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_BaseProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a BaseProject wrapper or null, releasing the duplicate handle when the factory
        /// already had one.
        /// </summary>
        public BaseProject AsType_BaseProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_BaseProject(instance);
            BaseProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = BaseProject.Factory.Get(out found, retval);
                if(found) Djinee.BaseProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompProperties()
        {
            bool retval = Djinee.ObjectProvider_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a CompProperties wrapper or null, following the same handle rules as the other
        /// AsType_ methods.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            nint retval = Djinee.ObjectProvider_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = CompProperties.Factory.Get(out found, retval);
                if(found) Djinee.CompProperties_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_EnergyDefinitionProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_EnergyDefinitionProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns an EnergyDefinitionProject wrapper or null; the extra handle is released through
        /// EnergyDefinitionProject_Release.
        /// </summary>
        public EnergyDefinitionProject AsType_EnergyDefinitionProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_EnergyDefinitionProject(instance);
            EnergyDefinitionProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = EnergyDefinitionProject.Factory.Get(out found, retval);
                if(found) Djinee.EnergyDefinitionProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompObjectTree()
        {
            bool retval = Djinee.ObjectProvider_IsType_CompObjectTree(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a CompObjectTree wrapper or null, under the same factory and release rules.
        /// </summary>
        public CompObjectTree AsType_CompObjectTree()
        {
            nint retval = Djinee.ObjectProvider_AsType_CompObjectTree(instance);
            CompObjectTree ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = CompObjectTree.Factory.Get(out found, retval);
                if(found) Djinee.CompObjectTree_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_BaseTreeProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_BaseTreeProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a BaseTreeProject wrapper or null, under the same factory and release rules.
        /// </summary>
        public BaseTreeProject AsType_BaseTreeProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_BaseTreeProject(instance);
            BaseTreeProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = BaseTreeProject.Factory.Get(out found, retval);
                if(found) Djinee.BaseTreeProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_DesignProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_DesignProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a DesignProject wrapper or null, under the same factory and release rules.
        /// </summary>
        public DesignProject AsType_DesignProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_DesignProject(instance);
            DesignProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = DesignProject.Factory.Get(out found, retval);
                if(found) Djinee.DesignProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_InventoryProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_InventoryProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns an InventoryProject wrapper or null, under the same factory and release rules.
        /// </summary>
        public InventoryProject AsType_InventoryProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_InventoryProject(instance);
            InventoryProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = InventoryProject.Factory.Get(out found, retval);
                if(found) Djinee.InventoryProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_SpotlightAlgorithmProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_SpotlightAlgorithmProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a SpotlightAlgorithmProject wrapper or null, under the same factory and release
        /// rules.
        /// </summary>
        public SpotlightAlgorithmProject AsType_SpotlightAlgorithmProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_SpotlightAlgorithmProject(instance);
            SpotlightAlgorithmProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = SpotlightAlgorithmProject.Factory.Get(out found, retval);
                if(found) Djinee.SpotlightAlgorithmProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_ObjLibProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_ObjLibProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns an ObjLibProject wrapper or null, under the same factory and release rules.
        /// </summary>
        public ObjLibProject AsType_ObjLibProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_ObjLibProject(instance);
            ObjLibProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = ObjLibProject.Factory.Get(out found, retval);
                if(found) Djinee.ObjLibProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_SDK_Project()
        {
            bool retval = Djinee.ObjectProvider_IsType_SDK_Project(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns an SDK_Project wrapper or null, under the same factory and release rules.
        /// </summary>
        public SDK_Project AsType_SDK_Project()
        {
            nint retval = Djinee.ObjectProvider_AsType_SDK_Project(instance);
            SDK_Project ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = SDK_Project.Factory.Get(out found, retval);
                if(found) Djinee.SDK_Project_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompGetGeoSystem()
        {
            bool retval = Djinee.ObjectProvider_IsType_CompGetGeoSystem(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a CompGetGeoSystem wrapper or null, under the same factory and release rules.
        /// </summary>
        public CompGetGeoSystem AsType_CompGetGeoSystem()
        {
            nint retval = Djinee.ObjectProvider_AsType_CompGetGeoSystem(instance);
            CompGetGeoSystem ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = CompGetGeoSystem.Factory.Get(out found, retval);
                if(found) Djinee.CompGetGeoSystem_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_KorFinProject()
        {
            bool retval = Djinee.ObjectProvider_IsType_KorFinProject(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns a KorFinProject wrapper or null, under the same factory and release rules.
        /// </summary>
        public KorFinProject AsType_KorFinProject()
        {
            nint retval = Djinee.ObjectProvider_AsType_KorFinProject(instance);
            KorFinProject ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = KorFinProject.Factory.Get(out found, retval);
                if(found) Djinee.KorFinProject_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_ObjectRequester()
        {
            bool retval = Djinee.ObjectProvider_IsType_ObjectRequester(instance);
            GC.KeepAlive(this);
            return retval;
        }
        /// <summary>
        /// Returns an ObjectRequester wrapper or null, under the same factory and release rules.
        /// </summary>
        public ObjectRequester AsType_ObjectRequester()
        {
            nint retval = Djinee.ObjectProvider_AsType_ObjectRequester(instance);
            ObjectRequester ret;
            if (IntPtr.Zero == retval)
            {
                ret = null;
            }
            else
            {
                bool found;
                ret = ObjectRequester.Factory.Get(out found, retval);
                if(found) Djinee.ObjectRequester_Release(retval);
            }
            GC.KeepAlive(this);
            return ret;
        }



        /// <summary>
        /// Shared by all ObjectProvider instances and created on first access to Factory.
        /// </summary>
        private static ObjectProviderFactory factoryInstance = null;
        /// <summary>
        /// Serializes the first creation of the factory.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static ObjectProviderFactory Factory
        {
            // Double-checked creation: the outer check skips the lock once the factory exists, and
            // the inner check stops a second thread that also saw null from creating another. For
            // example, if two threads both see null, one creates the factory inside the lock and
            // the other then finds it set.
            get { if (factoryInstance == null) { locker.EnterWriteLock(); if (factoryInstance == null) { factoryInstance = new ObjectProviderFactory(); } locker.ExitWriteLock(); } return factoryInstance; }
        }
        public class ObjectProviderFactory : DjineeFactory<ObjectProvider>
        {
            /// <summary>
            /// Builds a fresh wrapper for a native handle; a zero handle fails the assertion.
            /// </summary>
            internal override ObjectProvider CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ObjectProvider(native);
            }
        }
        /// <summary>
        /// Holds the native handle this wrapper owns; zero means there is nothing to release.
        /// </summary>
        internal nint instance = IntPtr.Zero;
        /// <summary>
        /// Internal, so code outside this assembly cannot wrap an arbitrary handle; the handle must
        /// be non-zero.
        /// </summary>
        internal ObjectProvider(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the owned handle once and zeroes it, so a second pass does nothing;
        /// GC.KeepAlive in the methods above keeps this from running during a native call.
        /// </summary>
        ~ObjectProvider() { if (IntPtr.Zero != instance) { Djinee.ObjectProvider_Release(instance); instance = IntPtr.Zero; } }
    }
}
