/*
 * Wraps a native node object. It reports its ObjectID and Guid, wrapped directly from the returned
 * pointers. It also offers CompProperties and DomainObject views through IsType/AsType pairs that
 * return null when the native cast gives a zero pointer. The nested factory only wraps handles,
 * and one lazily created factory is shared by all instances.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
  public class PetNodeMDL
  {


    public ObjectID GetObjectID()
    {
      IntPtr cast_funcres_mgd = Djinee.PetNodeMDL_GetObjectID(instance);
      // A zero pointer gives a null ObjectID; any other pointer is wrapped without an ownership
      // check.
      ObjectID cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new ObjectID(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Guid GetGuid()
    {
      IntPtr cast_funcres_mgd = Djinee.PetNodeMDL_GetGuid(instance);
      // The Guid is wrapped in the same way, with null standing for a zero pointer.
      Guid cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new Guid(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_CompProperties()
    {
      // Returns only the native answer and creates no wrapper. AsType_CompProperties performs the
      // actual conversion.
      bool cast_funcres = Djinee.PetNodeMDL_IsType_CompProperties(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public CompProperties AsType_CompProperties()
    {
      IntPtr cast_funcres_mgd = Djinee.PetNodeMDL_AsType_CompProperties(instance);
      CompProperties cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If CompProperties' factory sets the flag, the pointer returned by the native cast is
        // released here.
        cast_funcres = CompProperties.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.CompProperties_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_DomainObject()
    {
      bool cast_funcres = Djinee.PetNodeMDL_IsType_DomainObject(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public DomainObject AsType_DomainObject()
    {
      IntPtr cast_funcres_mgd = Djinee.PetNodeMDL_AsType_DomainObject(instance);
      DomainObject cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If DomainObject's factory sets the flag, the returned pointer is released here.
        cast_funcres = DomainObject.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.DomainObject_Release(cast_funcres_mgd);
      }


      // Keeping this alive until the end stops the finalizer from releasing the node handle during
      // the native cast.
      GC.KeepAlive(this);
      return cast_funcres;
    }

    public class PetNodeMDLFactory : DjineeFactory<PetNodeMDL>
    {
      internal override PetNodeMDL CreateManaged(IntPtr native) 
      {
        // The assert rejects a zero handle before a wrapper is built around it.
        ILog.Assert(IntPtr.Zero != native);
        return new PetNodeMDL(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal PetNodeMDL(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~PetNodeMDL()
    {
      if (IntPtr.Zero != instance)
      {
         // The handle is released once and then zeroed, so it cannot be released twice from here.
         Djinee.PetNodeMDL_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static PetNodeMDLFactory Factory
    {
      get
      {
        PetNodeMDLFactory factory = factoryInstance;
        if (factory == null)
        {
          // The null check is repeated under the write lock, so concurrent first calls still share
          // one factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new PetNodeMDLFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static PetNodeMDLFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // PetNodeMDL
} // namespace BradaTo
