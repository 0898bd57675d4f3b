/*
 * Wraps a native server that is opened, given OnFrame calls and closed, and that raises property
 * changes through the OnPropertyChanged event. Subscribing turns a managed delegate into a native
 * handler through PropertyChangedMap, and unsubscribing looks that handler up again by delegate.
 * The nested factory and the finalizer manage the server handle the same way as the other
 * wrappers.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class KNPServer
{
  public event PropertyChangedCallback OnPropertyChanged
  {
    add
    {
      // The reference returned by Create is released right after it is appended, so this accessor
      // keeps no reference of its own.
      IntPtr handler = PropertyChangedMap.Create(value);
      Djinee.KNPServer_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handler);
      Djinee.PropertyChangedHandler_Release(handler);
    }
    remove
    {
      // A zero handle from TryGetHandler skips the native removal, so removing a delegate that has
      // no handler does nothing here.
      IntPtr handler = PropertyChangedMap.TryGetHandler(value);
      if (IntPtr.Zero != handler)
        Djinee.KNPServer_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handler);
    }
  }
  public bool Open()
  {
    // Open reports success as a bool, but no managed state records it, so OnFrame and
    // GetNumEndpoints do not check it.
    bool nativeResult = Djinee.KNPServer_Open(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public void Close()
  {
    Djinee.KNPServer_Close(instance);

    GC.KeepAlive(this);
  }
  public void OnFrame()
  {
    Djinee.KNPServer_OnFrame(instance);

    GC.KeepAlive(this);
  }
  public int GetNumEndpoints()
  {
    int nativeResult = Djinee.KNPServer_GetNumEndpoints(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }

  public class KNPServerFactory : DjineeFactory<KNPServer>
  {
    public KNPServer Get()
    {
      // Each Get asks native for a server handle, and a zero handle gives null.
      IntPtr nativeResult = Djinee.KNPServer_Factory_Get();

      KNPServer managedResult =
        IntPtr.Zero == nativeResult ?
        managedResult = default(KNPServer) :
        ((Func<KNPServer>) (() =>
        {
          bool found;
          var res = KNPServer.Factory.Get(out found, nativeResult);
          if (found)
            Djinee.KNPServer_Release(nativeResult);
          return res;
        }))();

      return managedResult;
    }

    internal override KNPServer CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new KNPServer(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal KNPServer(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~KNPServer()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.KNPServer_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static KNPServerFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static KNPServerFactory Factory
  {
    get
    {
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new KNPServerFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
