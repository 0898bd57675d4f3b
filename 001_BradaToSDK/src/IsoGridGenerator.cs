using System;

namespace BradaTo.SDK
{
/// <summary>
/// Managed handle to a native grid that turns per-cell values into iso lines, iso geometry and
/// position meshes. The row and column indices address cells of the size given to the factory.
/// </summary>
public class IsoGridGenerator
{
  ///<summary>
  ///Define the spatial position of a location in the grid.
  ///
  ///<param name="row">Index of the row associated with the grid cell.</param>
  ///<param name="column">Index of the column associated with the grid cell.</param>
  ///<param name="position">Spacial position of the grid cell.</param>
  ///</summary>
  public void SetPositionAt( int row, int column, PointD3 position )
  {
    // position is dereferenced, so it must not be null.
    IntPtr tmp0 = position.instance;
    Djinee.IsoGridGenerator_SetPositionAt_IndexT_IndexT_PointD3( instance, row, column, tmp0 );
    GC.KeepAlive(this);
    GC.KeepAlive(position);
  }
  ///<summary>
  ///Give a grid cell a value, for example elevation or stress.
  ///
  ///<param name="row">Index of the row associated with the grid row.</param>
  ///<param name="column">Index of the column associated with the grid cell.</param>
  ///<param name="value">The value to set.</param>
  ///</summary>
  public void SetValueAt( int row, int column, double value )
  {
    Djinee.IsoGridGenerator_SetValueAt_IndexT_IndexT_Float64( instance, row, column, value );
    GC.KeepAlive(this);
  }
  ///<summary>
  ///Removes all iso levels from the generator.
  ///</summary>
  public void ClearLevels()
  {
    Djinee.IsoGridGenerator_ClearLevels( instance );
    GC.KeepAlive(this);
  }
  ///<summary>
  ///Add a new iso level to the generator.
  ///
  ///<param name="isoLevel">The new iso level.</param>
  ///</summary>
  public void AddLevel( double isoLevel )
  {
    Djinee.IsoGridGenerator_AddLevel_Float64( instance, isoLevel );
    GC.KeepAlive(this);
  }
  ///<summary>
  ///Create lines for all grid segments matching a level. Positioning uses the last assigned value at a grid point (or a default). May return none.
  ///
  ///<param name="levelIndex">Index of the level to query.</param>
  ///</summary>
  public IsoLineResult CreateLinesAt( int levelIndex )
  {
    // Per the summary this may yield no lines; a zero handle is returned as null.
    IntPtr tmp0 = Djinee.IsoGridGenerator_CreateLinesAt_IndexT( instance, levelIndex );
    bool mustDispose = false;
    IsoLineResult r = IntPtr.Zero != tmp0 ? IsoLineResult.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.IsoLineResult_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Create geometry for all cells matching a level. Positioning uses the last assigned value at a grid point (or a default).
  ///</summary>
  public IsoGeometryResult CreateGeometry()
  {
    // Uses the levels added so far; after ClearLevels there are no levels for it to match.
    IntPtr tmp0 = Djinee.IsoGridGenerator_CreateGeometry( instance );
    bool mustDispose = false;
    IsoGeometryResult r = IntPtr.Zero != tmp0 ? IsoGeometryResult.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.IsoGeometryResult_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Allows to access the current positions of the grid as an array of xy planes (z-up). If no positions have been set, the grid defaults to XY coordinates and a Z value of 0 for all positions.
  ///
  /// DO NOT USE, TO BE REMOVED
  ///</summary>
  public IsoMeshResult CreateXYMeshes()
  {
    IntPtr tmp0 = Djinee.IsoGridGenerator_CreateXYMeshes( instance );
    bool mustDispose = false;
    IsoMeshResult r = IntPtr.Zero != tmp0 ? IsoMeshResult.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.IsoMeshResult_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static IsoGridGeneratorFactory Factory
  {
    get
    {
      IsoGridGeneratorFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        // The write lock and the second null check make sure concurrent first callers get the same
        // factory.
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new IsoGridGeneratorFactory();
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
  internal IsoGridGenerator( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~IsoGridGenerator()
  {
    // The guard plus the reset keep the native grid from being released twice.
    if ( IntPtr.Zero != instance )
    {
      Djinee.IsoGridGenerator_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static IsoGridGeneratorFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class IsoGridGeneratorFactory:DjineeFactory<IsoGridGenerator>
  {
    ///<summary>
    ///Create a Grid with the given number of columns and rows.
    ///
    ///<param name="numRows">The number of rows of the grid.</param>
    ///<param name="numColumns">The number of columns of the grid.</param>
    ///</summary>
    public IsoGridGenerator Get( int numRows, int numColumns )
    {
      // Row and column counts are passed on as given; no managed check rejects zero or negative
      // sizes.
      IntPtr tmp0 = Djinee.IsoGridGenerator_Factory_Get_SizeT_SizeT( numRows, numColumns );
      bool mustDispose = false;
      IsoGridGenerator r = IntPtr.Zero != tmp0 ? IsoGridGenerator.Factory.Get( out mustDispose, tmp0 ) : null;
      if ( mustDispose )
      {
        Djinee.IsoGridGenerator_Release( tmp0 );
      }
      return r;
    }
    #region internal
    internal override IsoGridGenerator CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new IsoGridGenerator( native );
    }
    #endregion
  }
  #endregion
}
}
