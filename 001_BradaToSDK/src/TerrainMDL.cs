/*
 * Exposes a native terrain through its handle: the methods fetch its elevation model, identity and
 * Guid, and test for or convert to CompProperties, DomainObject, TerrainMDL and SimpleTerrainMDL.
 * Each conversion passes the stored handle to a Djinee entry point and wraps the returned handle
 * through the target type's shared factory, releasing it at once when that factory sets
 * mustDispose. A zero handle always maps to null. GC.KeepAlive(this) ends each method so the
 * finalizer cannot release the handle during a native call.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

public class TerrainMDL
{
  ///<summary>
  ///Get the object representing the terrain data.
  ///</summary>
  public ElevationModel GetElevationModel()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_GetElevationModel( instance );
    bool mustDispose = false;
    // A zero handle gives null; a nonzero one goes to the ElevationModel factory, and mustDispose
    // decides whether it is released here.
    ElevationModel r = IntPtr.Zero != tmp0 ? ElevationModel.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.ElevationModel_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get a localization independent string, which includes no spaces. Can be used as parameter for constructors and Create...() methods in the factory.
  ///</summary>
  public ObjectID GetObjectID()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_GetObjectID( instance );
    ObjectID r = IntPtr.Zero != tmp0 ? new ObjectID( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get the GUID representing this category uniquely.
  ///</summary>
  public Guid GetGuid()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_GetGuid( instance );
    Guid r = IntPtr.Zero != tmp0 ? new Guid( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_CompProperties()
  {
    bool r = Djinee.TerrainMDL_IsType_CompProperties( instance );
    GC.KeepAlive(this);
    return r;
  }
  public CompProperties AsType_CompProperties()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_AsType_CompProperties( instance );
    bool mustDispose = false;
    CompProperties r = IntPtr.Zero != tmp0 ? CompProperties.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.CompProperties_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_DomainObject()
  {
    bool r = Djinee.TerrainMDL_IsType_DomainObject( instance );
    GC.KeepAlive(this);
    return r;
  }
  public DomainObject AsType_DomainObject()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_AsType_DomainObject( instance );
    bool mustDispose = false;
    DomainObject r = IntPtr.Zero != tmp0 ? DomainObject.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.DomainObject_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_TerrainMDL()
  {
    bool r = Djinee.TerrainMDL_IsType_TerrainMDL( instance );
    GC.KeepAlive(this);
    return r;
  }
  public TerrainMDL AsType_TerrainMDL()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_AsType_TerrainMDL( instance );
    bool mustDispose = false;
    // The unqualified Factory here is TerrainMDL.Factory, so converting to this same type still
    // yields a wrapper made by that factory for the returned handle.
    TerrainMDL r = IntPtr.Zero != tmp0 ? Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.TerrainMDL_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_SimpleTerrainMDL()
  {
    bool r = Djinee.TerrainMDL_IsType_SimpleTerrainMDL( instance );
    GC.KeepAlive(this);
    return r;
  }
  public SimpleTerrainMDL AsType_SimpleTerrainMDL()
  {
    IntPtr tmp0 = Djinee.TerrainMDL_AsType_SimpleTerrainMDL( instance );
    bool mustDispose = false;
    // Uses the SimpleTerrainMDL factory and its release function, so the handle returned here is
    // managed as a SimpleTerrainMDL; a zero handle gives null.
    SimpleTerrainMDL r = IntPtr.Zero != tmp0 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.SimpleTerrainMDL_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static TerrainMDLFactory Factory
  {
    get
    {
      // Once the factory is set, this path takes no lock; the re-check under the write lock keeps
      // it to a single factory when first callers race.
      TerrainMDLFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new TerrainMDLFactory();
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
  internal TerrainMDL( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  /// <summary>
  /// The release happens only for a nonzero handle, and zeroing it afterwards keeps any further
  /// pass from releasing it again.
  /// </summary>
  ~TerrainMDL()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.TerrainMDL_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static TerrainMDLFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class TerrainMDLFactory:DjineeFactory<TerrainMDL>
  {
    #region internal
    /// <summary>
    /// Builds the managed wrapper for DjineeFactory&lt;TerrainMDL&gt; after asserting the handle is
    /// nonzero.
    /// </summary>
    internal override TerrainMDL CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new TerrainMDL( native );
    }
    #endregion
  }
  #endregion
}
}
