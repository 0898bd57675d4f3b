/*
 * Wraps a native object-library project that holds domain objects. Objects can be registered,
 * unregistered and checked for registration. Single lookups by Guid, ObjectID, name, predefined
 * type, or name plus type return null when the native side gives a zero pointer. The GetAll
 * methods create a fresh Array_DomainObject first and pass its handle to the native call as the
 * target for results. IsType/AsType pairs expose the project as an ObjectProvider, ObjectContainer
 * or BaseProject, and the nested factory creates a project from a name.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
  public class ObjLibProject
  {


    public UString GetName()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_GetName(instance);
      // The name pointer is wrapped in a new UString directly, not through a factory, so no
      // ownership flag is checked; a zero pointer gives null.
      UString cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new UString(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public void SetName(UString name)
    {
      // name is dereferenced directly, so a null name throws NullReferenceException here. Unlike
      // the DomainObject parameters below, it is not mapped to a zero handle.
      IntPtr name_mgd = name.instance;
      Djinee.ObjLibProject_SetName_UString(instance, name_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(name);
    }

    public void TryRegisterObject(DomainObject newObject)
    {
      // A null object is forwarded as a zero handle. The method returns nothing, so the caller
      // cannot tell here whether registration took place; IsRegistered reports that afterwards.
      IntPtr newObject_mgd = null != newObject ? newObject.instance : IntPtr.Zero;
      Djinee.ObjLibProject_TryRegisterObject_DomainObject(instance, newObject_mgd);
      GC.KeepAlive(this);
      if(null != newObject) GC.KeepAlive(newObject);
    }

    public void TryUnregisterObject(DomainObject newObject)
    {
      IntPtr newObject_mgd = null != newObject ? newObject.instance : IntPtr.Zero;
      // Unregistering follows the same rules as registering: null becomes a zero handle, and no
      // status is returned.
      Djinee.ObjLibProject_TryUnregisterObject_DomainObject(instance, newObject_mgd);
      GC.KeepAlive(this);
      if(null != newObject) GC.KeepAlive(newObject);
    }

    public bool IsRegistered(DomainObject aobject)
    {
      IntPtr aobject_mgd = null != aobject ? aobject.instance : IntPtr.Zero;
      // Returns the native answer for the given object. A null object is queried as a zero handle
      // instead of throwing.
      bool cast_funcres = Djinee.ObjLibProject_IsRegistered_DomainObject(instance, aobject_mgd);

      GC.KeepAlive(this);
      if(null != aobject) GC.KeepAlive(aobject);
      return cast_funcres;
    }

    public DomainObject TryGetById(Guid instanceID)
    {
      // The Guid here is a handle wrapper read through its instance field, so a null argument
      // throws before the native lookup runs.
      IntPtr instanceID_mgd = instanceID.instance;
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_TryGetById_Guid(instance, instanceID_mgd);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If DomainObject's factory sets the flag, the returned pointer is released here. Every
        // lookup below repeats this handling.
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      // instanceID is kept alive until after the native call, so it cannot be collected while the
      // lookup still reads its handle.
      GC.KeepAlive(instanceID);
      return cast_funcres;
    }

    public DomainObject TryGetByObjectID(ObjectID objectID)
    {
      // objectID is read directly, so a null ObjectID throws before the native lookup.
      IntPtr objectID_mgd = objectID.instance;
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_TryGetByObjectID_ObjectID(instance, objectID_mgd);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      GC.KeepAlive(objectID);
      return cast_funcres;
    }

    public DomainObject TryGetByName(UString name)
    {
      IntPtr name_mgd = name.instance;
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_TryGetByName_UString(instance, name_mgd);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      GC.KeepAlive(name);
      return cast_funcres;
    }

    public DomainObject TryGetByType(PredefinedObjectType objectType)
    {
      // The enum is passed as its underlying int. A value type needs no KeepAlive, so only this is
      // kept alive afterwards.
      int objectType_mgd = (int)objectType;
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_TryGetByType_PredefinedObjectType(instance, objectType_mgd);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
    {
      // Matches on name and type together. A null name throws when its handle is read, and the
      // type is sent as an int.
      IntPtr name_mgd = name.instance;
      int objectType_mgd = (int)objectType;
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_TryGetByNameAndType_UString_PredefinedObjectType(instance, name_mgd, objectType_mgd);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      GC.KeepAlive(name);
      return cast_funcres;
    }

    public void GetAll(out Array_DomainObject aimObjects)
    {
      // A new array is created on every call and assigned to the out parameter before the native
      // call. Its handle is passed by ref as the target for the results.
      aimObjects = Array_DomainObject.Factory.Get();
      IntPtr aimObjects_mgd = aimObjects.instance;
      Djinee.ObjLibProject_GetAll_Array_DomainObject(instance, ref aimObjects_mgd);
  
      GC.KeepAlive(this);
      GC.KeepAlive(aimObjects);
    }

    public void GetAllByName(out Array_DomainObject aimObjects, UString name)
    {
      aimObjects = Array_DomainObject.Factory.Get();
      IntPtr aimObjects_mgd = aimObjects.instance;
      IntPtr name_mgd = name.instance;
      // Same pattern as GetAll, with the name handle added as a filter; a null name throws before
      // the array reaches the native side.
      Djinee.ObjLibProject_GetAllByName_Array_DomainObject_UString(instance, ref aimObjects_mgd, name_mgd);
  
      GC.KeepAlive(this);
      GC.KeepAlive(aimObjects);
      GC.KeepAlive(name);
    }

    public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
    {
      aimObjects = Array_DomainObject.Factory.Get();
      IntPtr aimObjects_mgd = aimObjects.instance;
      // The type filter is converted to int in the same way as in TryGetByType.
      int objectType_mgd = (int)objectType;
      Djinee.ObjLibProject_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref aimObjects_mgd, objectType_mgd);
  
      GC.KeepAlive(this);
      GC.KeepAlive(aimObjects);
    }

    public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
    {
      aimObjects = Array_DomainObject.Factory.Get();
      IntPtr aimObjects_mgd = aimObjects.instance;
      // The component filter is cast from PredefinedComponentType to int in the same way.
      int componentType_mgd = (int)componentType;
      Djinee.ObjLibProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref aimObjects_mgd, componentType_mgd);
  
      GC.KeepAlive(this);
      GC.KeepAlive(aimObjects);
    }

    public bool IsType_ObjectProvider()
    {
      // Reports only whether the native cast is possible. AsType_ObjectProvider creates the view,
      // or returns null.
      bool cast_funcres = Djinee.ObjLibProject_IsType_ObjectProvider(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public ObjectProvider AsType_ObjectProvider()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_AsType_ObjectProvider(instance);
      ObjectProvider cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If ObjectProvider's factory sets the flag, the pointer from the native cast is released
        // here.
        cast_funcres = ObjectProvider.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.ObjectProvider_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_ObjectContainer()
    {
      bool cast_funcres = Djinee.ObjLibProject_IsType_ObjectContainer(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public ObjectContainer AsType_ObjectContainer()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_AsType_ObjectContainer(instance);
      ObjectContainer cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If ObjectContainer's factory sets the flag, the returned pointer is released here.
        cast_funcres = ObjectContainer.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.ObjectContainer_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_BaseProject()
    {
      bool cast_funcres = Djinee.ObjLibProject_IsType_BaseProject(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public BaseProject AsType_BaseProject()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibProject_AsType_BaseProject(instance);
      BaseProject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If BaseProject's factory sets the flag, the returned pointer is released here.
        cast_funcres = BaseProject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.BaseProject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public class ObjLibProjectFactory : DjineeFactory<ObjLibProject>
    {
      public ObjLibProject Get(UString name)
      {
        // The name is dereferenced before the native call, so a null name throws. A zero result
        // from the native factory is returned as null.
        IntPtr name_mgd = name.instance;
        IntPtr cast_funcres_mgd = Djinee.ObjLibProject_Factory_Get_UString(name_mgd);
        ObjLibProject cast_funcres;
        if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
        else 
        {
          bool cast_funcres_mgd_owns = false;
          cast_funcres = ObjLibProject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
          if (cast_funcres_mgd_owns) Djinee.ObjLibProject_Release(cast_funcres_mgd);
        }


        GC.KeepAlive(name);
        return cast_funcres;
      }
      internal override ObjLibProject CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ObjLibProject(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal ObjLibProject(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~ObjLibProject()
    {
      if (IntPtr.Zero != instance)
      {
         // Released once and zeroed, so this handle is never released twice from here.
         Djinee.ObjLibProject_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static ObjLibProjectFactory Factory
    {
      get
      {
        ObjLibProjectFactory factory = factoryInstance;
        if (factory == null)
        {
          // The double check inside the write lock keeps the factory a single instance even when
          // threads race on first use.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ObjLibProjectFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static ObjLibProjectFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // ObjLibProject
} // namespace BradaTo
