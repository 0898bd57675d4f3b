using System;

namespace BradaTo.SDK
{
/// <summary>
/// Managed handle to the native terrain extension module. Its static TryGet returns null when no
/// module instance is available.
/// </summary>
public class TerrainModule
{
  ///<summary>
  ///Try and get a valid SDK extension instance. No need to release/dispose the returned instance.
  ///</summary>
  public static TerrainModule TryGet()
  {
    IntPtr tmp0 = Djinee.TerrainModule_TryGet();
    bool mustDispose = false;
    // A zero handle means the extension is not available, and null is returned.
    TerrainModule r = IntPtr.Zero != tmp0 ? Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.TerrainModule_Release( tmp0 );
    }
    return r;
  }
  ///<summary>
  ///Parses digital terrain model data from a file and triangulates it.
  ///
  ///<param name="dgmFile">File containing elevation data that should be triangulated.</param>
  ///<param name="boundaryFile">File containing boundary points that should be considered in the triangulation.</param>
  ///<param name="objFile">Output file, to write to. If empty, nothing will be written.</param>
  ///</summary>
  public void TriangulateFile( Location dgmFile, Location boundaryFile, Location objFile )
  {
    IntPtr tmp0 = dgmFile.instance;
    IntPtr tmp1 = boundaryFile.instance;
    IntPtr tmp2 = objFile.instance;
    // All three Location arguments are dereferenced, so none may be null. Per the summary, an
    // empty objFile means no file is written.
    Djinee.TerrainModule_TriangulateFile_Location_Location_Location( instance, tmp0, tmp1, tmp2 );
    // this and each argument stay reachable until the native triangulation returns.
    GC.KeepAlive(this);
    GC.KeepAlive(dgmFile);
    GC.KeepAlive(boundaryFile);
    GC.KeepAlive(objFile);
  }
  public static TerrainModuleFactory Factory
  {
    get
    {
      TerrainModuleFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        // Creation is serialized under the write lock, and the inner check keeps a single factory
        // instance.
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new TerrainModuleFactory();
        }
        tmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return tmp;
    }
  }

  ///<summary>
  ///internal stuff
  ///</summary>
  internal IntPtr instance = IntPtr.Zero;
  internal TerrainModule( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~TerrainModule()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.TerrainModule_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static TerrainModuleFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class TerrainModuleFactory:DjineeFactory<TerrainModule>
  {
    #region internal
    internal override TerrainModule CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new TerrainModule( native );
    }
    #endregion
  }
  #endregion
}
}
