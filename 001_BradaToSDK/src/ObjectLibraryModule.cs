/*
 * Wraps a native module for object library files. The static TryGet fetches the module and returns
 * null when the native side gives a zero pointer. The instance methods hand file locations and
 * strings to native import, conversion and export routines. The import creates an
 * Array_ObjectLibrary before the call and passes it to the native side to receive the libraries.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class ObjectLibraryModule
  {
    public static ObjectLibraryModule TryGet()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectLibraryModule_TryGet();
      ObjectLibraryModule cast_funcres;
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        // Factory here is this class's own singleton, reached without the class prefix because
        // TryGet is a member of ObjectLibraryModule.
        cast_funcres = Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.ObjectLibraryModule_Release(cast_funcres_mgd);
      }


      return cast_funcres;
    }

    public void ImportKorFinResourceDefinitionFiles(out Array_ObjectLibrary aimLibraries, Array_Location files, BaseApp baseApp)
    {
      // A new empty array is created through the default constructor and assigned to the out
      // parameter first. Its handle goes to the native import by ref as the result target.
      aimLibraries = Array_ObjectLibrary.Factory.Get();
      IntPtr aimLibraries_mgd = aimLibraries.instance;
      IntPtr files_mgd = files.instance;
      // baseApp may be null and is then passed as a zero handle. files is read directly, so it
      // must not be null.
      IntPtr baseApp_mgd = null != baseApp ? baseApp.instance : IntPtr.Zero;
      Djinee.ObjectLibraryModule_ImportKorFinResourceDefinitionFiles_Array_ObjectLibrary_Array_Location_BaseApp(instance, ref aimLibraries_mgd, files_mgd, baseApp_mgd);
  
      GC.KeepAlive(this);
      // aimLibraries is kept alive until after the call, because the native import writes into the
      // array behind its handle.
      GC.KeepAlive(aimLibraries);
      GC.KeepAlive(files);
      if (null != baseApp) GC.KeepAlive(baseApp);
    }

    public void ConvertLibXMLToCSV(Location libXMLFile)
    {
      IntPtr libXMLFile_mgd = libXMLFile.instance;
      // Nothing is returned; where the converted output goes is decided on the native side.
      Djinee.ObjectLibraryModule_ConvertLibXMLToCSV_Location(instance, libXMLFile_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(libXMLFile);
    }

    public void ConvertLibCSVToXML(Location libCSVFile, UString version, UString title, UString name, UString changeset, UString datum)
    {
      IntPtr libCSVFile_mgd = libCSVFile.instance;
      // All six arguments are dereferenced directly, so any null among them throws here, before
      // the native conversion starts.
      IntPtr version_mgd = version.instance;
      IntPtr title_mgd = title.instance;
      IntPtr name_mgd = name.instance;
      IntPtr changeset_mgd = changeset.instance;
      IntPtr datum_mgd = datum.instance;
      Djinee.ObjectLibraryModule_ConvertLibCSVToXML_Location_UString_UString_UString_UString_UString(instance, libCSVFile_mgd, version_mgd, title_mgd, name_mgd, changeset_mgd, datum_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(libCSVFile);
      GC.KeepAlive(version);
      GC.KeepAlive(title);
      GC.KeepAlive(name);
      GC.KeepAlive(changeset);
      GC.KeepAlive(datum);
    }

    public void ExportStructureFromLibxml(Location libxmlFile)
    {
      // A null location throws when its handle is read, before the native export runs.
      IntPtr libxmlFile_mgd = libxmlFile.instance;
      Djinee.ObjectLibraryModule_ExportStructureFromLibxml_Location(instance, libxmlFile_mgd);
      GC.KeepAlive(this);
      GC.KeepAlive(libxmlFile);
    }

    public class ObjectLibraryModuleFactory : DjineeFactory<ObjectLibraryModule>
    {
      /// <summary>
      /// This factory only overrides CreateManaged and adds no Get of its own, so TryGet is the
      /// only shown way to obtain a module.
      /// </summary>
      internal override ObjectLibraryModule CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ObjectLibraryModule(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal ObjectLibraryModule(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~ObjectLibraryModule()
    {
      if (IntPtr.Zero != instance)
      {
         // Released once and zeroed, so the native module handle is not released twice from this
         // wrapper.
         Djinee.ObjectLibraryModule_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static ObjectLibraryModuleFactory Factory
    {
      get
      {
        ObjectLibraryModuleFactory factory = factoryInstance;
        if (factory == null)
        {
          // The second null check under the write lock stops racing threads from each creating a
          // factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ObjectLibraryModuleFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static ObjectLibraryModuleFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // ObjectLibraryModule
} // namespace BradaTo
