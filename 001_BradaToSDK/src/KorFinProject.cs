/*
 * Wraps a native project object. It exposes ids, name and container file name, the geo system,
 * object and data requesters, the resource manager, an optional data store and IFC protocol,
 * loading and saving from a Location, a project-wide update, registration and lookup of
 * DomainObject instances, and casts to three interface wrappers. Every member forwards the stored
 * native pointer to a Djinee function and then calls GC.KeepAlive on this and on each wrapper
 * argument, so no finalizer can release a pointer while native code still uses it. Returned
 * objects are resolved through their type's factory, with a zero pointer mapped to null. Projects
 * are created through the lazily built singleton KorFinProjectFactory.
 */
using System;

namespace BradaTo.SDK
{
    public class KorFinProject
    {
        /// <summary>
        /// This projects id.
        /// </summary>
        public Guid GetProjectID() 
        {
            // Guid here resolves to the SDK's own Guid type in this namespace, which is built from
            // a native pointer, not to System.Guid. A zero pointer yields default(Guid) without
            // calling its constructor.
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetProjectID(this.instance);
                Guid cs_nret_fn = IntPtr.Zero != cpp_nret_fn ? new Guid(cpp_nret_fn) : default(Guid);
                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// The KorFin containers id.
        /// </summary>
        public Guid GetArbeitsmappenID() 
        {
            unsafe 
            {
                // Each call constructs a new Guid from the returned pointer instead of going
                // through a factory lookup.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetArbeitsmappenID(this.instance);
                Guid cs_nret_fn = IntPtr.Zero != cpp_nret_fn ? new Guid(cpp_nret_fn) : default(Guid);
                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// The KorFin containers id.
        /// </summary>
        public void SetArbeitsmappenID(Guid newArbeitsmappenID) 
        {
            unsafe 
            {
                // The id's pointer is read directly, so a null newArbeitsmappenID throws
                // NullReferenceException before the native call. The id is kept alive until that
                // call returns.
                IntPtr cpp_newArbeitsmappenID = newArbeitsmappenID.instance;
                Djinee.KorFinProject_SetArbeitsmappenID_Guid(this.instance, cpp_newArbeitsmappenID);
                GC.KeepAlive(this);
                GC.KeepAlive(newArbeitsmappenID);
            }
        }

        /// <summary>
        /// file name without extension
        /// </summary>
        public UString GetName() 
        {
            unsafe 
            {
                // Like the Guid getters, this builds a UString straight from the pointer, and a
                // zero pointer gives the default value.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetName(this.instance);
                UString cs_nret_fn = IntPtr.Zero != cpp_nret_fn ? new UString(cpp_nret_fn) : default(UString);
                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public UString GetContainerFileName() 
        {
            unsafe 
            {
                // The container file name comes back the same way as the name: a new UString per
                // call, or the default for a zero pointer.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetContainerFileName(this.instance);
                UString cs_nret_fn = IntPtr.Zero != cpp_nret_fn ? new UString(cpp_nret_fn) : default(UString);
                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// file name without extension
        /// </summary>
        public void SetName(UString newName) 
        {
            unsafe 
            {
                // newName is dereferenced without a null check, so it must not be null.
                IntPtr cpp_newName = newName.instance;
                Djinee.KorFinProject_SetName_UString(this.instance, cpp_newName);
                GC.KeepAlive(this);
                GC.KeepAlive(newName);
            }
        }

        public GeoSystem GetGeoSystem() 
        {
            unsafe 
            {
                // A zero pointer is mapped to null before any factory lookup.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetGeoSystem(this.instance);
                GeoSystem cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // The factory hands back the existing wrapper for a pointer it already tracks.
                  // found tells whether the factory already had a wrapper, and in that
                  // case the reference the native getter returned is released so the count stays
                  // balanced.
                  cs_nret_fn = GeoSystem.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.GeoSystem_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public ObjectRequester GetObjectRequester() 
        {
            unsafe 
            {
                // Same lookup-and-release rule as GetGeoSystem. A pointer already tracked by
                // ObjectRequester.Factory has its extra reference released; a new one is not
                // released here.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetObjectRequester(this.instance);
                ObjectRequester cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = ObjectRequester.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ObjectRequester_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public ObjectDataRequester GetDataRequester() 
        {
            unsafe 
            {
                // ObjectDataRequester follows the same zero-to-null and release-on-found steps.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetDataRequester(this.instance);
                ObjectDataRequester cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = ObjectDataRequester.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ObjectDataRequester_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public ResourceManager GetResourceManager() 
        {
            unsafe 
            {
                // ResourceManager pointers are resolved through ResourceManager.Factory with the
                // same release-on-found rule.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_GetResourceManager(this.instance);
                ResourceManager cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = ResourceManager.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ResourceManager_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public DataBlobStore TryGetDataStore() 
        {
            unsafe 
            {
                // A zero pointer gives null here, so callers must check the result before use.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetDataStore(this.instance);
                DataBlobStore cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DataBlobStore.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DataBlobStore_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public bool TryLoad(Location dir)
        {
            unsafe
            {
                // dir is dereferenced without a null check. The bool comes straight from the
                // native load, and dir stays alive until that load returns.
                IntPtr cpp_dir = dir.instance;
                bool cs_result = Djinee.KorFinProject_TryLoad_Location(this.instance, cpp_dir);
                GC.KeepAlive(this);
                GC.KeepAlive(dir);
                return cs_result;
            }
        }
        
        public bool TrySave(Location dir)
        {
            unsafe
            {
                // Same contract as TryLoad: dir must be non-null and stays alive until the native
                // save returns.
                IntPtr cpp_dir = dir.instance;
                bool cs_result = Djinee.KorFinProject_TrySave_Location(this.instance, cpp_dir);
                GC.KeepAlive(this);
                GC.KeepAlive(dir);
                return cs_result;
            }
        }

        public bool Deprecated_TryLoad(String korfinContainerBase16, String lvContainerBase16, String energyContainerBase16) 
        {
            unsafe 
            {
                // String here is the SDK's own type in this namespace, not System.String, since
                // its instance pointer is read. All three arguments must be non-null and are kept
                // alive until the call returns.
                IntPtr cpp_korfinContainerBase16 = korfinContainerBase16.instance;
                IntPtr cpp_lvContainerBase16 = lvContainerBase16.instance;
                IntPtr cpp_energyContainerBase16 = energyContainerBase16.instance;
                bool cs_result = Djinee.KorFinProject_Deprecated_TryLoad_String_String_String(this.instance, cpp_korfinContainerBase16, cpp_lvContainerBase16, cpp_energyContainerBase16);
                GC.KeepAlive(this);
                GC.KeepAlive(korfinContainerBase16);
                GC.KeepAlive(lvContainerBase16);
                GC.KeepAlive(energyContainerBase16);
                return cs_result;
            }
        }

        public IfcProtocoll TryGetIfcProtocoll() 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetIfcProtocoll(this.instance);
                IfcProtocoll cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // Resolved through IfcProtocoll.Factory. A zero pointer gives null, and the
                  // native reference is released when found is true.
                  cs_nret_fn = IfcProtocoll.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.IfcProtocoll_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public void SetIfcProtocoll(IfcProtocoll optIfcProtocoll) 
        {
            unsafe 
            {
                // Null is accepted and forwarded as a zero pointer, unlike the Guid and Location
                // parameters elsewhere in this class.
                IntPtr cpp_optIfcProtocoll = null == optIfcProtocoll ? IntPtr.Zero : optIfcProtocoll.instance;
                Djinee.KorFinProject_SetIfcProtocoll_IfcProtocoll(this.instance, cpp_optIfcProtocoll);
                GC.KeepAlive(this);
                GC.KeepAlive(optIfcProtocoll);
            }
        }

        /// <summary>
        /// Updates the whole project, executes all commands.
        /// NOTE: This does not create pdf-output.
        /// </summary>
        public void HandleUpdate(UpdateContainer updateContainer) 
        {
            unsafe 
            {
                // A null container is not rejected here; it is forwarded as a zero pointer.
                IntPtr cpp_updateContainer = null == updateContainer ? IntPtr.Zero : updateContainer.instance;
                Djinee.KorFinProject_HandleUpdate_UpdateContainer(this.instance, cpp_updateContainer);
                GC.KeepAlive(this);
                GC.KeepAlive(updateContainer);
            }
        }

        public ICrossingResult Deprecated_TryGet_ICrossingResult(Guid id) 
        {
            unsafe 
            {
                // id is required, because its pointer is read without a null check. It is kept
                // alive together with this until the lookup and factory step are done.
                IntPtr cpp_id = id.instance;
                IntPtr cpp_nret_fn = Djinee.KorFinProject_Deprecated_TryGet_ICrossingResult_Guid(this.instance, cpp_id);
                ICrossingResult cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = ICrossingResult.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ICrossingResult_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(id);
                return cs_nret_fn;
            }
        }

        public GradientePolyline Deprecated_TryGet_GradientePolyline(Guid id) 
        {
            unsafe 
            {
                IntPtr cpp_id = id.instance;
                // Same shape as the ICrossingResult lookup above, resolved through
                // GradientePolyline.Factory.
                IntPtr cpp_nret_fn = Djinee.KorFinProject_Deprecated_TryGet_GradientePolyline_Guid(this.instance, cpp_id);
                GradientePolyline cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = GradientePolyline.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.GradientePolyline_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(id);
                return cs_nret_fn;
            }
        }

        public void Deprecated_Add_ICrossingResult(Guid id, ICrossingResult item) 
        {
            unsafe 
            {
                IntPtr cpp_id = id.instance;
                // item may be null and is forwarded as zero, while id may not. Both stay alive
                // until the add returns.
                IntPtr cpp_item = null == item ? IntPtr.Zero : item.instance;
                Djinee.KorFinProject_Deprecated_Add_ICrossingResult_Guid_ICrossingResult(this.instance, cpp_id, cpp_item);
                GC.KeepAlive(this);
                GC.KeepAlive(id);
                GC.KeepAlive(item);
            }
        }

        public void Deprecated_Add_GradientePolyline(Guid id, GradientePolyline item) 
        {
            unsafe 
            {
                IntPtr cpp_id = id.instance;
                // Same rule as the ICrossingResult add: the id is required and the item is
                // optional.
                IntPtr cpp_item = null == item ? IntPtr.Zero : item.instance;
                Djinee.KorFinProject_Deprecated_Add_GradientePolyline_Guid_GradientePolyline(this.instance, cpp_id, cpp_item);
                GC.KeepAlive(this);
                GC.KeepAlive(id);
                GC.KeepAlive(item);
            }
        }

        public void TryRegisterObject(DomainObject newObject) 
        {
            unsafe 
            {
                // Register and unregister both return nothing. Within this class, IsRegistered is
                // the query that reports the outcome.
                IntPtr cpp_newObject = null == newObject ? IntPtr.Zero : newObject.instance;
                Djinee.KorFinProject_TryRegisterObject_DomainObject(this.instance, cpp_newObject);
                GC.KeepAlive(this);
                GC.KeepAlive(newObject);
            }
        }

        public void TryUnregisterObject(DomainObject newObject) 
        {
            unsafe 
            {
                // Null is forwarded as a zero pointer here as well.
                IntPtr cpp_newObject = null == newObject ? IntPtr.Zero : newObject.instance;
                Djinee.KorFinProject_TryUnregisterObject_DomainObject(this.instance, cpp_newObject);
                GC.KeepAlive(this);
                GC.KeepAlive(newObject);
            }
        }

        public bool IsRegistered(DomainObject aobject) 
        {
            unsafe 
            {
                // A null object is forwarded as a zero pointer, and the bool comes from the native
                // side.
                IntPtr cpp_aobject = null == aobject ? IntPtr.Zero : aobject.instance;
                bool cs_result = Djinee.KorFinProject_IsRegistered_DomainObject(this.instance, cpp_aobject);
                GC.KeepAlive(this);
                GC.KeepAlive(aobject);
                return cs_result;
            }
        }

        /// <summary>
        /// search over the whole project
        /// </summary>
        public DomainObject TryGetById(Guid instanceID) 
        {
            unsafe 
            {
                // instanceID must be non-null. A zero result means no match and gives null. A
                // non-zero result goes through DomainObject.Factory with the same release-on-found
                // rule as GetGeoSystem.
                IntPtr cpp_instanceID = instanceID.instance;
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetById_Guid(this.instance, cpp_instanceID);
                DomainObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DomainObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DomainObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(instanceID);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// search over the whole project
        /// </summary>
        public DomainObject TryGetByObjectID(ObjectID objectID) 
        {
            unsafe 
            {
                // objectID is dereferenced directly and kept alive until the lookup finishes.
                IntPtr cpp_objectID = objectID.instance;
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetByObjectID_ObjectID(this.instance, cpp_objectID);
                DomainObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DomainObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DomainObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(objectID);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// search over the whole project
        /// </summary>
        public DomainObject TryGetByName(UString name) 
        {
            unsafe 
            {
                // name must be non-null. It stays alive while native code searches.
                IntPtr cpp_name = name.instance;
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetByName_UString(this.instance, cpp_name);
                DomainObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DomainObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DomainObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// search over the whole project
        /// </summary>
        public DomainObject TryGetByType(PredefinedObjectType objectType) 
        {
            unsafe 
            {
                // The enum is passed as its underlying int. It needs no KeepAlive because it is a
                // value, not a wrapper around a native pointer.
                int cpp_objectType = (int)(objectType);
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetByType_PredefinedObjectType(this.instance, cpp_objectType);
                DomainObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DomainObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DomainObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// search over the whole project
        /// </summary>
        public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType) 
        {
            unsafe 
            {
                // Combines the name and type filters. Of the two arguments, only name wraps a
                // native pointer, so only it is kept alive besides this.
                IntPtr cpp_name = name.instance;
                int cpp_objectType = (int)(objectType);
                IntPtr cpp_nret_fn = Djinee.KorFinProject_TryGetByNameAndType_UString_PredefinedObjectType(this.instance, cpp_name, cpp_objectType);
                DomainObject cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  cs_nret_fn = DomainObject.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.DomainObject_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                GC.KeepAlive(name);
                return cs_nret_fn;
            }
        }

        public void GetAll(out Array_DomainObject aimObjects) 
        {
            // An empty array is created first and its pointer is handed over by ref. The ref local
            // is not read back, so aimObjects always wraps the array made here.
            aimObjects = Array_DomainObject.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimObjects = aimObjects.instance;
                Djinee.KorFinProject_GetAll_Array_DomainObject(this.instance, ref cpp_aimObjects);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }
        }

        public void GetAllByName(out Array_DomainObject aimObjects, UString name) 
        {
            // Same out-array pattern as GetAll, filtered by name. name must be non-null.
            aimObjects = Array_DomainObject.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimObjects = aimObjects.instance;
                IntPtr cpp_name = name.instance;
                Djinee.KorFinProject_GetAllByName_Array_DomainObject_UString(this.instance, ref cpp_aimObjects, cpp_name);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
                GC.KeepAlive(name);
            }
        }

        public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType) 
        {
            // Same out-array pattern, filtered by the enum passed as int.
            aimObjects = Array_DomainObject.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimObjects = aimObjects.instance;
                int cpp_objectType = (int)(objectType);
                Djinee.KorFinProject_GetAllByType_Array_DomainObject_PredefinedObjectType(this.instance, ref cpp_aimObjects, cpp_objectType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }
        }

        public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType) 
        {
            // Same out-array pattern, filtered by component type, which is also passed as its int
            // value.
            aimObjects = Array_DomainObject.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimObjects = aimObjects.instance;
                int cpp_componentType = (int)(componentType);
                Djinee.KorFinProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(this.instance, ref cpp_aimObjects, cpp_componentType);
                GC.KeepAlive(this);
                GC.KeepAlive(aimObjects);
            }
        }

        public bool IsType_ObjectProvider() 
        {
            unsafe 
            {
                // The IsType_ calls return the native answer as a bool. The matching AsType_ call
                // returns a wrapper, or null for a zero pointer.
                bool cs_result = Djinee.KorFinProject_IsType_ObjectProvider(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        /// <summary>
        /// Interface GetObjectRequester
        ///
        /// Interface for requesting objects - i.e. construind wirers, piping systems, trays, cables,...
        /// </summary>
        public ObjectProvider AsType_ObjectProvider() 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.KorFinProject_AsType_ObjectProvider(this.instance);
                ObjectProvider cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // Resolved through ObjectProvider.Factory. If the factory already knew the
                  // pointer, the extra reference is released.
                  cs_nret_fn = ObjectProvider.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ObjectProvider_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public bool IsType_ObjectContainer() 
        {
            unsafe 
            {
                // Native bool check for the ObjectContainer cast, paired with
                // AsType_ObjectContainer below.
                bool cs_result = Djinee.KorFinProject_IsType_ObjectContainer(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        public ObjectContainer AsType_ObjectContainer() 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.KorFinProject_AsType_ObjectContainer(this.instance);
                ObjectContainer cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // ObjectContainer pointers follow the same release-on-found rule.
                  cs_nret_fn = ObjectContainer.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.ObjectContainer_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public bool IsType_CompGetGeoSystem() 
        {
            unsafe 
            {
                // Native bool check for the CompGetGeoSystem cast.
                bool cs_result = Djinee.KorFinProject_IsType_CompGetGeoSystem(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        /// <summary>
        /// Interface CompGetGeoSystem
        ///
        /// Indicates, that an object has a geosystem
        /// </summary>
        public CompGetGeoSystem AsType_CompGetGeoSystem() 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.KorFinProject_AsType_CompGetGeoSystem(this.instance);
                CompGetGeoSystem cs_nret_fn;
                if (IntPtr.Zero == cpp_nret_fn) {
                  cs_nret_fn = null;
                } else {
                  bool found;
                  // Resolved through CompGetGeoSystem.Factory. A zero pointer has already been
                  // mapped to null above.
                  cs_nret_fn = CompGetGeoSystem.Factory.Get(out found, cpp_nret_fn);
                  if (found)
                    Djinee.CompGetGeoSystem_Release(cpp_nret_fn);
                }

                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        /// <summary>
        /// Native pointer held by this wrapper. The finalizer zeroes it after release, so a second
        /// pass does nothing.
        /// </summary>
        internal IntPtr instance;
        internal KorFinProject(IntPtr native)
        {
            // Every wrapper is meant to hold a non-zero pointer, and ILog.Assert checks this on
            // construction.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~KorFinProject ()
        {
                if (IntPtr.Zero != instance){
                    Djinee.KorFinProject_Release(instance);
                    instance = IntPtr.Zero;
                }
        }

        /// <summary>
        /// Shared factory instance, created on first access to Factory. locker guards only that
        /// creation.
        /// </summary>
        private static KorFinProject.KorFinProjectFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static KorFinProjectFactory Factory 
        {
            get 
            {
                // Double-checked creation: an unlocked read first, then a second check under the
                // write lock, so racing threads end up with one factory.
                var result = factoryInstance;
                if (result == null) 
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new KorFinProjectFactory();

                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        public class KorFinProjectFactory: DjineeFactory<KorFinProject>
        {
            public KorFinProject GetDefaultForKFV() 
            {
                unsafe 
                {
                    // This call takes no managed arguments, so no KeepAlive is needed. The result
                    // is looked up through KorFinProject.Factory, the shared instance, rather than
                    // through this.
                    IntPtr cpp_nret_fn = Djinee.KorFinProject_Factory_GetDefaultForKFV();
                    KorFinProject cs_nret_fn;
                    if (IntPtr.Zero == cpp_nret_fn) {
                      cs_nret_fn = null;
                    } else {
                      bool found;
                      cs_nret_fn = KorFinProject.Factory.Get(out found, cpp_nret_fn);
                      if (found)
                        Djinee.KorFinProject_Release(cpp_nret_fn);
                    }

                    return cs_nret_fn;
                }
            }

            public KorFinProject Get(Guid projectID, Guid arbeitsmappenID, UString name, GeoSystem geoSystem, Location geometryDirectory) 
            {
                unsafe
                {
                    IntPtr cpp_projectID = projectID.instance;
                    IntPtr cpp_arbeitsmappenID = arbeitsmappenID.instance;
                    IntPtr cpp_name = name.instance;
                    // Only geoSystem may be null. The ids, name and directory are dereferenced and
                    // throw on null before anything is created natively.
                    IntPtr cpp_geoSystem = null == geoSystem ? IntPtr.Zero : geoSystem.instance;
                    IntPtr cpp_geometryDirectory = geometryDirectory.instance;

                    IntPtr cpp_nret_fn = Djinee.KorFinProject_Factory_Get_Guid_Guid_UString_GeoSystem_Location(cpp_projectID, cpp_arbeitsmappenID, cpp_name, cpp_geoSystem, cpp_geometryDirectory);
                    KorFinProject cs_nret_fn;
                    if (IntPtr.Zero == cpp_nret_fn)
                    {
                        cs_nret_fn = null;
                    }
                    else
                    {
                        bool found;
                        // As in the getters, a pointer already known to the factory has the
                        // reference returned by the native constructor released.
                        cs_nret_fn = KorFinProject.Factory.Get(out found, cpp_nret_fn);
                        if (found)
                            Djinee.KorFinProject_Release(cpp_nret_fn);
                    }

                    // All five arguments are kept alive until after both the native call and the
                    // factory lookup have finished.
                    GC.KeepAlive(projectID);
                    GC.KeepAlive(arbeitsmappenID);
                    GC.KeepAlive(name);
                    GC.KeepAlive(geoSystem);
                    GC.KeepAlive(geometryDirectory);
                    return cs_nret_fn;
                }
            }

            internal override KorFinProject CreateManaged(IntPtr native)
            {
                // Wraps a pointer the factory has not seen before. A zero pointer fails the
                // assertion.
                ILog.Assert(IntPtr.Zero != native);
                return new KorFinProject(native);
            }
        }
    }
}
