using System;

namespace BradaTo.SDK {
  /// <summary>
  /// Wraps a native loader instance; instances are obtained through
  /// PVIRevitOutLoaderFactory.TryImportFromRevitOUT.
  /// </summary>
  public class PVIRevitOutLoader
  {
    /// <summary>
    /// Exports the field data for the instances to the destination defined by the Location object.
    /// </summary>
    /// <param name="destination">The instance of the Location object</param>
    /// <param name="origin">The instance of the PointD3 object</param>
    public bool TryExportToKorFinCSV(Location destination, PointD3 origin)
    {
      // destination and origin are dereferenced without a null check, so passing null throws
      // NullReferenceException before the engine is called.
      IntPtr destinationPtr = destination.instance;
      IntPtr originPtr = origin.instance;
      bool retVal = Djinee.PVIRevitOutLoader_TryExportToKorFinCSV_Location_PointD3(instance, destinationPtr, originPtr);
      // All three wrappers stay reachable until the native export returns, so no finalizer can
      // release their handles mid-call.
      GC.KeepAlive(this);
      GC.KeepAlive(destination);
      GC.KeepAlive(origin);
      return retVal;

    }


    /// <summary>Handle to the disposable Factory object.</summary>
    public static PVIRevitOutLoaderFactory Factory
    {
        get
        {
           var retVal = factoryInstance;
           if (retVal == null)
           {
              // Double-checked creation as in CompExport.Factory: the second null test under the
              // write lock stops two threads from each creating a factory.
              locker.EnterWriteLock();
              if (factoryInstance==null)
              {
                   factoryInstance = new PVIRevitOutLoaderFactory();
              }
              retVal = factoryInstance;
              locker.ExitWriteLock();
           }
           return retVal;
        }
    }

    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the disposable Factory object.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal PVIRevitOutLoader(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~PVIRevitOutLoader()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.PVIRevitOutLoader_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    private static PVIRevitOutLoaderFactory factoryInstance=null;

    /// <summary>
    /// Lock for instantiating disposable Factory object.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Type for managing static function calls and handling the lifespan of class PVIRevitOutLoader.
    /// </summary>
    public class PVIRevitOutLoaderFactory : DjineeFactory<PVIRevitOutLoader>
    {
    /// <summary>
    /// Import a PVI OUT-file into an export loader instance
    /// </summary>
    /// <param name="file">the OUT file to import</param>
    /// <returns>a null-value, if the file could not be loaded</returns>
      public PVIRevitOutLoader TryImportFromRevitOUT(Location file)
      {
        // file must not be null, because it is dereferenced directly.
        IntPtr filePtr = file.instance;
        IntPtr retVal = Djinee.PVIRevitOutLoader_Factory_TryImportFromRevitOUT_Location(filePtr);
        PVIRevitOutLoader _retVal;
        // A zero handle means the file could not be loaded. Null is returned, not an exception.
        if (IntPtr.Zero == retVal) _retVal = null;
        else
        {
            bool found=false;//keeping track whether managed instance was found
            _retVal = PVIRevitOutLoader.Factory.Get(out found, retVal);
            if (found) Djinee.PVIRevitOutLoader_Release(retVal);// release immediately, if we actually found the instance.
        }
        GC.KeepAlive(file);
        return _retVal;
      }


      /// <summary>
      /// Factory function, constructing a managed instance from an existing unmanaged instance
      /// </summary>
      /// <param name="native">An existing handle on unmanaged instance</param>
      /// <returns>Newly constructed managed instance</returns>
      internal override PVIRevitOutLoader CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new PVIRevitOutLoader(native);
      }
    }
  }
}
