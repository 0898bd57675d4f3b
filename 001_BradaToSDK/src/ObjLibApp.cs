/*
 * Wraps a native application object tied to an object library project. Each getter passes the
 * stored handle to a native function and converts the result into a managed value. The colour
 * theme comes back as an int cast to AppColorTheme. The BaseApp view and five viewports (profile,
 * spatial, XY, XZ and YZ) come back as handles wrapped through their type factories, or as null
 * when the native side returns a zero pointer. The nested factory builds an app from an
 * ObjLibProject, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class ObjLibApp
  {


    public AppColorTheme GetAppColorTheme()
    {
      int cast_funcres_tmp = Djinee.ObjLibApp_GetAppColorTheme(instance);
      // The int is cast without a range check, so an unknown native value becomes an undefined
      // AppColorTheme value rather than an error.
      AppColorTheme cast_funcres = (AppColorTheme)cast_funcres_tmp;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public bool IsType_BaseApp()
    {
      // Only the native answer is returned here; no wrapper is created until AsType_BaseApp is
      // called.
      bool cast_funcres = Djinee.ObjLibApp_IsType_BaseApp(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public BaseApp AsType_BaseApp()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_AsType_BaseApp(instance);
      BaseApp cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If BaseApp's factory sets the flag, the pointer returned by the native cast is released
        // here.
        cast_funcres = BaseApp.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.BaseApp_Release(cast_funcres_mgd);
      }


      // Keeping this alive until after the call and the wrapping means the finalizer cannot
      // release the handle while the native side still reads it.
      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Viewport GetProfileViewport()
    {
      // A zero pointer maps to a null Viewport. The spatial, XY, XZ and YZ getters below follow
      // the same pattern with their own native functions.
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_GetProfileViewport(instance);
      Viewport cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // If Viewport's factory sets the flag, the returned pointer is released here; each
        // viewport getter does the same.
        cast_funcres = Viewport.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.Viewport_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Viewport GetSpatialViewport()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_GetSpatialViewport(instance);
      Viewport cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = Viewport.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.Viewport_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Viewport GetXYViewport()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_GetXYViewport(instance);
      Viewport cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = Viewport.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.Viewport_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Viewport GetXZViewport()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_GetXZViewport(instance);
      Viewport cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = Viewport.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.Viewport_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public Viewport GetYZViewport()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjLibApp_GetYZViewport(instance);
      Viewport cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = Viewport.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.Viewport_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public class ObjLibAppFactory : DjineeFactory<ObjLibApp>
    {
      public ObjLibApp Get(ObjLibProject project)
      {
        // A null project is passed as a zero handle, and how that is treated is left to the native
        // factory. A zero result is returned as null.
        IntPtr project_mgd = null != project ? project.instance : IntPtr.Zero;
        IntPtr cast_funcres_mgd = Djinee.ObjLibApp_Factory_Get_ObjLibProject(project_mgd);
        ObjLibApp cast_funcres;
        if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
        else 
        {
          bool cast_funcres_mgd_owns = false;
          // The new pointer goes to this class's singleton factory, and the ownership flag then
          // decides whether this call releases it.
          cast_funcres = ObjLibApp.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
          if (cast_funcres_mgd_owns) Djinee.ObjLibApp_Release(cast_funcres_mgd);
        }


        // Only the project needs to be kept alive here, because the factory method works on no
        // instance handle of its own.
        if(null != project) GC.KeepAlive(project);
        return cast_funcres;
      }
      internal override ObjLibApp CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ObjLibApp(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal ObjLibApp(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~ObjLibApp()
    {
      // The handle is released once and zeroed, so a repeated finalizer run does not release it
      // again.
      if (IntPtr.Zero != instance)
      {
         Djinee.ObjLibApp_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static ObjLibAppFactory Factory
    {
      get
      {
        ObjLibAppFactory factory = factoryInstance;
        if (factory == null)
        {
          // The second null check under the write lock stops two racing threads from each creating
          // a factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ObjLibAppFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static ObjLibAppFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // ObjLibApp
} // namespace BradaTo
