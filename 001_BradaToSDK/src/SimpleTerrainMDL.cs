/*
 * Wraps a native terrain object: instance methods pass the stored handle to Djinee entry points
 * for the elevation model, the identity, and type tests and conversions to CompProperties,
 * DomainObject and TerrainMDL. The nested factory builds terrains from a named constant, from a
 * name and a mesh, or by trying SRTM, XYZ or Esri grid sources through a transformer. Each result
 * handle is wrapped by the shared factory of its type, a zero handle becomes null, and
 * GC.KeepAlive holds every wrapper involved until its native call is done.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

public class SimpleTerrainMDL
{
  ///<summary>
  ///Get the object representing the terrain data.
  ///</summary>
  public ElevationModel GetElevationModel()
  {
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_GetElevationModel( instance );
    bool mustDispose = false;
    // The elevation model is wrapped by the ElevationModel factory; if that factory sets
    // mustDispose, the handle returned here is released right away, and a zero handle gives null.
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
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_GetObjectID( instance );
    // A nonzero handle is wrapped directly in a new ObjectID, with no factory and no release step.
    ObjectID r = IntPtr.Zero != tmp0 ? new ObjectID( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get the GUID representing this category uniquely.
  ///</summary>
  public Guid GetGuid()
  {
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_GetGuid( instance );
    Guid r = IntPtr.Zero != tmp0 ? new Guid( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_CompProperties()
  {
    bool r = Djinee.SimpleTerrainMDL_IsType_CompProperties( instance );
    GC.KeepAlive(this);
    return r;
  }
  public CompProperties AsType_CompProperties()
  {
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_AsType_CompProperties( instance );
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
    bool r = Djinee.SimpleTerrainMDL_IsType_DomainObject( instance );
    GC.KeepAlive(this);
    return r;
  }
  public DomainObject AsType_DomainObject()
  {
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_AsType_DomainObject( instance );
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
    bool r = Djinee.SimpleTerrainMDL_IsType_TerrainMDL( instance );
    GC.KeepAlive(this);
    return r;
  }
  public TerrainMDL AsType_TerrainMDL()
  {
    IntPtr tmp0 = Djinee.SimpleTerrainMDL_AsType_TerrainMDL( instance );
    bool mustDispose = false;
    // The TerrainMDL factory wraps the returned handle, so the result is a TerrainMDL wrapper
    // separate from this object; a zero handle gives null.
    TerrainMDL r = IntPtr.Zero != tmp0 ? TerrainMDL.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.TerrainMDL_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static SimpleTerrainMDLFactory Factory
  {
    get
    {
      // Only the first access takes the write lock; the re-check under the lock makes concurrent
      // first callers get the same factory.
      SimpleTerrainMDLFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new SimpleTerrainMDLFactory();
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
  internal SimpleTerrainMDL( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  /// <summary>
  /// Releases the native object once and zeroes the handle so a repeated pass does nothing.
  /// </summary>
  ~SimpleTerrainMDL()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.SimpleTerrainMDL_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static SimpleTerrainMDLFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class SimpleTerrainMDLFactory:DjineeFactory<SimpleTerrainMDL>
  {
    public SimpleTerrainMDL GetConstant( UString name )
    {
      // name is read with no null check, so it must not be null; it is kept alive until the native
      // lookup has used its handle.
      IntPtr tmp0 = name.instance;
      IntPtr tmp1 = Djinee.SimpleTerrainMDL_Factory_GetConstant_UString( tmp0 );
      bool mustDispose = false;
      SimpleTerrainMDL r = IntPtr.Zero != tmp1 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp1 ) : null;
      if ( mustDispose )
      {
        Djinee.SimpleTerrainMDL_Release( tmp1 );
      }
      GC.KeepAlive(name);
      return r;
    }
    ///<summary>
    ///Uploads a triangular mesh for visualization in the SDK.
    ///
    ///<param name="name">The name to use for displaying in the UI.</param>
    ///<param name="mesh">Mesh containing elevation data.</param>
    ///</summary>
    public SimpleTerrainMDL Get( UString name, Mesh mesh )
    {
      IntPtr tmp0 = name.instance;
      // A null mesh is passed as a zero handle and is not kept alive afterwards; name, in
      // contrast, must not be null.
      IntPtr tmp1 = mesh!=null ? mesh.instance : IntPtr.Zero;
      IntPtr tmp2 = Djinee.SimpleTerrainMDL_Factory_Get_UString_Mesh( tmp0, tmp1 );
      bool mustDispose = false;
      SimpleTerrainMDL r = IntPtr.Zero != tmp2 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.SimpleTerrainMDL_Release( tmp2 );
      }
      GC.KeepAlive(name);
      if (mesh!=null) GC.KeepAlive(mesh);
      return r;
    }
    public SimpleTerrainMDL TryGetFromSRTM( Transformer transformer, Location srtmLocation )
    {
      // transformer may be null and then goes through as a zero handle with its KeepAlive skipped;
      // srtmLocation has no null check and must not be null.
      IntPtr tmp0 = transformer!=null ? transformer.instance : IntPtr.Zero;
      IntPtr tmp1 = srtmLocation.instance;
      // As with each TryGet method here, a zero handle from the native call becomes a null result,
      // so callers must check for null.
      IntPtr tmp2 = Djinee.SimpleTerrainMDL_Factory_TryGetFromSRTM_Transformer_Location( tmp0, tmp1 );
      bool mustDispose = false;
      SimpleTerrainMDL r = IntPtr.Zero != tmp2 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.SimpleTerrainMDL_Release( tmp2 );
      }
      if (transformer!=null) GC.KeepAlive(transformer);
      GC.KeepAlive(srtmLocation);
      return r;
    }
    public SimpleTerrainMDL TryGetFromXYZ( Transformer transformer, Array_Location xyzFiles )
    {
      IntPtr tmp0 = transformer!=null ? transformer.instance : IntPtr.Zero;
      // xyzFiles is read directly and must not be null, while transformer may be null.
      IntPtr tmp1 = xyzFiles.instance;
      IntPtr tmp2 = Djinee.SimpleTerrainMDL_Factory_TryGetFromXYZ_Transformer_Array_Location( tmp0, tmp1 );
      bool mustDispose = false;
      SimpleTerrainMDL r = IntPtr.Zero != tmp2 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.SimpleTerrainMDL_Release( tmp2 );
      }
      if (transformer!=null) GC.KeepAlive(transformer);
      GC.KeepAlive(xyzFiles);
      return r;
    }
    public SimpleTerrainMDL TryGetFromEsriGrid( Transformer transformer, Array_Location ascFiles )
    {
      IntPtr tmp0 = transformer!=null ? transformer.instance : IntPtr.Zero;
      // ascFiles must not be null; a null transformer is passed on as a zero handle.
      IntPtr tmp1 = ascFiles.instance;
      IntPtr tmp2 = Djinee.SimpleTerrainMDL_Factory_TryGetFromEsriGrid_Transformer_Array_Location( tmp0, tmp1 );
      bool mustDispose = false;
      SimpleTerrainMDL r = IntPtr.Zero != tmp2 ? SimpleTerrainMDL.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.SimpleTerrainMDL_Release( tmp2 );
      }
      if (transformer!=null) GC.KeepAlive(transformer);
      GC.KeepAlive(ascFiles);
      return r;
    }
    #region internal
    /// <summary>
    /// Supplies wrapper construction for DjineeFactory&lt;SimpleTerrainMDL&gt;: it asserts the
    /// handle is nonzero and builds a new SimpleTerrainMDL around it.
    /// </summary>
    internal override SimpleTerrainMDL CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new SimpleTerrainMDL( native );
    }
    #endregion
  }
  #endregion
}
}
