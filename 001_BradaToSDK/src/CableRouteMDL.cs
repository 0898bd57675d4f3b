/*
 * Wraps a native handle and forwards each query to a matching Djinee entry point, passing the
 * stored handle. Results come back as handles: a zero handle becomes null, and any other is
 * wrapped directly or through the shared per-type factory, which may report that the handle must
 * be released at once. Each call ends with GC.KeepAlive so the finalizer, which releases the
 * stored handle, cannot run while a native call still uses it.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

public class CableRouteMDL
{
  ///<summary>
  ///Get a localization independent string, which includes no spaces. Can be used as parameter for constructors and Create...() methods in the factory.
  ///</summary>
  public ObjectID GetObjectID()
  {
    IntPtr tmp0 = Djinee.CableRouteMDL_GetObjectID( instance );
    // A zero handle yields null; any other is wrapped directly with new ObjectID, so there is no
    // factory lookup and no release step here.
    ObjectID r = IntPtr.Zero != tmp0 ? new ObjectID( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  ///<summary>
  ///Get the GUID representing this category uniquely.
  ///</summary>
  public Guid GetGuid()
  {
    IntPtr tmp0 = Djinee.CableRouteMDL_GetGuid( instance );
    Guid r = IntPtr.Zero != tmp0 ? new Guid( tmp0 ) : null;
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_CompProperties()
  {
    bool r = Djinee.CableRouteMDL_IsType_CompProperties( instance );
    GC.KeepAlive(this);
    return r;
  }
  public CompProperties AsType_CompProperties()
  {
    IntPtr tmp0 = Djinee.CableRouteMDL_AsType_CompProperties( instance );
    bool mustDispose = false;
    CompProperties r = IntPtr.Zero != tmp0 ? CompProperties.Factory.Get( out mustDispose, tmp0 ) : null;
    // When the factory sets mustDispose, the handle just returned is released at once; while it
    // stays false, nothing is released here.
    if ( mustDispose )
    {
      Djinee.CompProperties_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public bool IsType_DomainObject()
  {
    bool r = Djinee.CableRouteMDL_IsType_DomainObject( instance );
    GC.KeepAlive(this);
    return r;
  }
  public DomainObject AsType_DomainObject()
  {
    IntPtr tmp0 = Djinee.CableRouteMDL_AsType_DomainObject( instance );
    bool mustDispose = false;
    DomainObject r = IntPtr.Zero != tmp0 ? DomainObject.Factory.Get( out mustDispose, tmp0 ) : null;
    if ( mustDispose )
    {
      Djinee.DomainObject_Release( tmp0 );
    }
    GC.KeepAlive(this);
    return r;
  }
  public static CableRouteMDLFactory Factory
  {
    get
    {
      // The first read takes no lock; only a null result takes the write lock, and the second
      // check under the lock makes racing first callers share one factory. For example, two
      // threads that both see null get the same instance, because the second finds it already set.
      CableRouteMDLFactory tmp = factoryInstance;
      if ( tmp == null )
      {
        locker.EnterWriteLock();
        if ( factoryInstance == null )
        {
          factoryInstance = new CableRouteMDLFactory();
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
  internal CableRouteMDL( IntPtr native )
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~CableRouteMDL()
  {
    if ( IntPtr.Zero != instance )
    {
      Djinee.CableRouteMDL_Release( instance );
      instance = IntPtr.Zero;
    }
  }
  private static CableRouteMDLFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  #region Factory
  public class CableRouteMDLFactory:DjineeFactory<CableRouteMDL>
  {
    #region internal
    internal override CableRouteMDL CreateManaged( IntPtr native )
    {
      ILog.Assert( IntPtr.Zero != native );
      return new CableRouteMDL( native );
    }
    #endregion
  }
  #endregion
}
}
