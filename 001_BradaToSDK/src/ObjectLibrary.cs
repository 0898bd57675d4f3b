/*
 * Wraps a native object library. ImportMaterial and ImportObjects pass an Array_Location of files
 * to the native side. GetObjectID and GetGuid wrap the returned pointers directly in new managed
 * objects. IsType/AsType pairs offer CompProperties and DomainObject views of the same native
 * object. The nested factory creates a library with no arguments, and the finalizer releases the
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
  public class ObjectLibrary
  {


    public void ImportMaterial(Array_Location files)
    {
      // files is dereferenced directly, so null throws before the native import runs. The import
      // returns no result or count.
      IntPtr files_mgd = files.instance;
      Djinee.ObjectLibrary_ImportMaterial_Array_Location(instance, files_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(files);
    }

    public void ImportObjects(Array_Location files)
    {
      // Same rules as ImportMaterial, calling the native object import instead.
      IntPtr files_mgd = files.instance;
      Djinee.ObjectLibrary_ImportObjects_Array_Location(instance, files_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(files);
    }

    public ObjectID GetObjectID()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectLibrary_GetObjectID(instance);
      // The ObjectID is built straight from the pointer rather than through a factory, so no
      // ownership flag is involved; a zero pointer gives null.
      ObjectID cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new ObjectID(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Guid GetGuid()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectLibrary_GetGuid(instance);
      // The Guid wrapper is built the same way, and a zero pointer gives null.
      Guid cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new Guid(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_CompProperties()
    {
      // Only reports the native answer; AsType_CompProperties is what creates the wrapper.
      bool cast_funcres = Djinee.ObjectLibrary_IsType_CompProperties(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public CompProperties AsType_CompProperties()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectLibrary_AsType_CompProperties(instance);
      CompProperties cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If CompProperties' factory sets the flag, the pointer from the native cast is released
        // here.
        cast_funcres = CompProperties.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.CompProperties_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_DomainObject()
    {
      bool cast_funcres = Djinee.ObjectLibrary_IsType_DomainObject(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectLibrary_AsType_DomainObject(instance);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If DomainObject's factory sets the flag, the returned pointer is released here.
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public class ObjectLibraryFactory : DjineeFactory<ObjectLibrary>
    {
      public ObjectLibrary Get()
      {
        IntPtr cast_funcres_mgd = Djinee.ObjectLibrary_Factory_Get();
        ObjectLibrary cast_funcres;
        // A zero pointer from the native factory is returned as null instead of being wrapped.
        if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
        else 
        {
          bool cast_funcres_mgd_owns = false;
          cast_funcres = ObjectLibrary.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
          if (cast_funcres_mgd_owns) Djinee.ObjectLibrary_Release(cast_funcres_mgd);
        }


        return cast_funcres;
      }
      internal override ObjectLibrary CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ObjectLibrary(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal ObjectLibrary(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~ObjectLibrary()
    {
      if (IntPtr.Zero != instance)
      {
         // The handle is released once and zeroed, so a second finalizer run does nothing.
         Djinee.ObjectLibrary_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static ObjectLibraryFactory Factory
    {
      get
      {
        ObjectLibraryFactory factory = factoryInstance;
        if (factory == null)
        {
          // The repeated check under the write lock means concurrent first calls share one
          // factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ObjectLibraryFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static ObjectLibraryFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // ObjectLibrary
} // namespace BradaTo
