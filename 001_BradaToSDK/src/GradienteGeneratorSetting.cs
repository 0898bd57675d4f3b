/*
 * Gives managed access to a native setting through its handle: identity queries, type tests and
 * conversions to CompProperties and DomainObject each pass the stored handle to a Djinee entry
 * point. The nested factory looks a setting up by Guid and builds a copy from a Guid and a source
 * setting. Both turn the returned handle into a wrapper through the same shared factory the
 * conversions use. Zero handles come back as null, and GC.KeepAlive on every wrapper involved
 * keeps its finalizer from releasing a handle during the call.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

public class GradienteGeneratorSetting
{
  ///<summary>
  ///Get a localization independent string, which includes no spaces. Can be used as parameter for constructors and Create...() methods in the factory.
  ///</summary>
  public ObjectID GetObjectID()
  {
    IntPtr tmp0 = Djinee.GradienteGeneratorSetting_GetObjectID( instance );
    ObjectID r = IntPtr.Zero != tmp0 ? new ObjectID( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get the GUID representing this category uniquely.
  ///</summary>
  public Guid GetGuid()
  {
    IntPtr tmp0 = Djinee.GradienteGeneratorSetting_GetGuid( instance );
    Guid r = IntPtr.Zero != tmp0 ? new Guid( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_CompProperties()
  {
    bool r = Djinee.GradienteGeneratorSetting_IsType_CompProperties( instance );
    GC.KeepAlive(this);
    return r;
  }
  public CompProperties AsType_CompProperties()
  {
    IntPtr tmp0 = Djinee.GradienteGeneratorSetting_AsType_CompProperties( instance );
    bool mustDispose = false;
    // The factory decides whether to keep the handle; if it sets mustDispose, the handle is
    // released right away so no reference is left over.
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
    bool r = Djinee.GradienteGeneratorSetting_IsType_DomainObject( instance );
    GC.KeepAlive(this);
    return r;
  }
  public DomainObject AsType_DomainObject()
  {
    IntPtr tmp0 = Djinee.GradienteGeneratorSetting_AsType_DomainObject( instance );
    bool mustDispose = false;
    DomainObject r = IntPtr.Zero != tmp0 ? DomainObject.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.DomainObject_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static GradienteGeneratorSettingFactory Factory
  {
    get
    {
      // Lock-free fast path once the factory exists; the write lock and re-check run only while
      // factoryInstance is null, so at most one factory is kept.
      GradienteGeneratorSettingFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new GradienteGeneratorSettingFactory();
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
  internal GradienteGeneratorSetting( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  /// <summary>
  /// Releases the handle at most once: setting it to zero afterwards makes any later pass skip the
  /// release, and a wrapper holding a zero handle releases nothing.
  /// </summary>
  ~GradienteGeneratorSetting()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.GradienteGeneratorSetting_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static GradienteGeneratorSettingFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class GradienteGeneratorSettingFactory:DjineeFactory<GradienteGeneratorSetting>
  {
    public GradienteGeneratorSetting Get( Guid id )
    {
      // id is read with no null check, so it must not be null; the KeepAlive below keeps it alive
      // until the native lookup has used its handle.
      IntPtr tmp0 = id.instance;
      IntPtr tmp1 = Djinee.GradienteGeneratorSetting_Factory_Get_Guid( tmp0 );
      bool mustDispose = false;
      GradienteGeneratorSetting r = IntPtr.Zero != tmp1 ? GradienteGeneratorSetting.Factory.Get( out mustDispose, tmp1 ) : null;
      if ( mustDispose )
      {
        Djinee.GradienteGeneratorSetting_Release( tmp1 );
      }
      GC.KeepAlive(id);
      return r;
    }
    public GradienteGeneratorSetting Copy( Guid id, GradienteGeneratorSetting rhs )
    {
      IntPtr tmp0 = id.instance;
      // A null rhs is passed on as a zero handle, and the KeepAlive at the end is skipped for it.
      IntPtr tmp1 = rhs!=null ? rhs.instance : IntPtr.Zero;
      IntPtr tmp2 = Djinee.GradienteGeneratorSetting_Factory_Copy_Guid_GradienteGeneratorSetting( tmp0, tmp1 );
      bool mustDispose = false;
      GradienteGeneratorSetting r = IntPtr.Zero != tmp2 ? GradienteGeneratorSetting.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.GradienteGeneratorSetting_Release( tmp2 );
      }
      GC.KeepAlive(id);
      if (rhs!=null) GC.KeepAlive(rhs);
      return r;
    }
    #region internal
    internal override GradienteGeneratorSetting CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new GradienteGeneratorSetting( native );
    }
    #endregion
  }
  #endregion
}
}
