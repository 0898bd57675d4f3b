/*
 * Exposes a native pit setting through its handle: the identity, type-test and conversion methods
 * each pass the stored handle to a Djinee entry point and wrap whatever handle returns. The nested
 * factory finds a setting by Guid or copies one given a Guid and a source. Each result goes
 * through the shared PitSetting, CompProperties or DomainObject factory, a zero handle maps to
 * null, and GC.KeepAlive keeps each wrapper that is used alive until its native call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

public class PitSetting
{
  ///<summary>
  ///Get a localization independent string, which includes no spaces. Can be used as parameter for constructors and Create...() methods in the factory.
  ///</summary>
  public ObjectID GetObjectID()
  {
    IntPtr tmp0 = Djinee.PitSetting_GetObjectID( instance );
    // No factory is involved here: a nonzero handle is wrapped in a new ObjectID, and a zero
    // handle gives null.
    ObjectID r = IntPtr.Zero != tmp0 ? new ObjectID( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get the GUID representing this category uniquely.
  ///</summary>
  public Guid GetGuid()
  {
    IntPtr tmp0 = Djinee.PitSetting_GetGuid( instance );
    Guid r = IntPtr.Zero != tmp0 ? new Guid( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_CompProperties()
  {
    bool r = Djinee.PitSetting_IsType_CompProperties( instance );
    GC.KeepAlive(this);
    return r;
  }
  public CompProperties AsType_CompProperties()
  {
    IntPtr tmp0 = Djinee.PitSetting_AsType_CompProperties( instance );
    bool mustDispose = false;
    // If the factory reports mustDispose, this method releases the returned handle itself.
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
    bool r = Djinee.PitSetting_IsType_DomainObject( instance );
    GC.KeepAlive(this);
    return r;
  }
  public DomainObject AsType_DomainObject()
  {
    IntPtr tmp0 = Djinee.PitSetting_AsType_DomainObject( instance );
    bool mustDispose = false;
    DomainObject r = IntPtr.Zero != tmp0 ? DomainObject.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.DomainObject_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static PitSettingFactory Factory
  {
    get
    {
      // Double-checked creation: readers skip the lock once the factory is set, and the check
      // inside the write lock stops two first callers from each building one.
      PitSettingFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new PitSettingFactory();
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
  internal PitSetting( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  /// <summary>
  /// Runs once the wrapper is unreachable; it releases the handle only when it is nonzero and then
  /// zeroes it, so it is never released twice.
  /// </summary>
  ~PitSetting()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.PitSetting_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static PitSettingFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class PitSettingFactory:DjineeFactory<PitSetting>
  {
    public PitSetting Get( Guid id )
    {
      // id must not be null, since its handle is read directly.
      IntPtr tmp0 = id.instance;
      IntPtr tmp1 = Djinee.PitSetting_Factory_Get_Guid( tmp0 );
      bool mustDispose = false;
      PitSetting r = IntPtr.Zero != tmp1 ? PitSetting.Factory.Get( out mustDispose, tmp1 ) : null;
      if ( mustDispose )
      {
        Djinee.PitSetting_Release( tmp1 );
      }
      GC.KeepAlive(id);
      return r;
    }
    public PitSetting Copy( Guid id, PitSetting rhs )
    {
      IntPtr tmp0 = id.instance;
      // rhs may be null; it then goes to the native copy as a zero handle and is not kept alive.
      IntPtr tmp1 = rhs!=null ? rhs.instance : IntPtr.Zero;
      IntPtr tmp2 = Djinee.PitSetting_Factory_Copy_Guid_PitSetting( tmp0, tmp1 );
      bool mustDispose = false;
      PitSetting r = IntPtr.Zero != tmp2 ? PitSetting.Factory.Get( out mustDispose, tmp2 ) : null;
      if ( mustDispose )
      {
        Djinee.PitSetting_Release( tmp2 );
      }
      GC.KeepAlive(id);
      if (rhs!=null) GC.KeepAlive(rhs);
      return r;
    }
    #region internal
    internal override PitSetting CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new PitSetting( native );
    }
    #endregion
  }
  #endregion
}
}
