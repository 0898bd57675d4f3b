/*
 * Wraps the native SQL server, reached through the static Instance call, and exposes
 * connection-open and connection-close events. Subscriptions become native handlers through
 * SqlServer_OnConnectionMap, keyed by the server handle and event name, and are appended to or
 * removed from the native event lists. A lazily created shared factory builds wrappers, and the
 * finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class SqlServer
  {
    internal SqlServer(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~SqlServer()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.SqlServer_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public event SqlServer_OnConnectionCallback OnConnectionOpen
    {
      add
      {
        // The key pairs this server's handle with the event name, so the same delegate gets
        // separate handlers for open and close and for different servers.
        IntPtr __nHandler = SqlServer_OnConnectionMap.Create(value, (instance, nameof(OnConnectionOpen)));
        Djinee.SqlServer_OnConnectionOpen_Append_DjineeSqlServer_OnConnectionHandler(instance, __nHandler);
        // Once the handler is appended, the native event list holds it, so the local reference
        // from Create is dropped.
        Djinee.SqlServer_OnConnectionHandler_Release(__nHandler);
      }
      remove
      {
        // The lookup must use the same key as add; a delegate subscribed to the other event or to
        // another server yields zero here, and nothing is removed.
        IntPtr __nHandler = SqlServer_OnConnectionMap.TryGetHandler(value, (instance, nameof(OnConnectionOpen)));
        if (IntPtr.Zero != __nHandler)
          Djinee.SqlServer_OnConnectionOpen_Remove_DjineeSqlServer_OnConnectionHandler(instance, __nHandler);
      }
    }    
    public event SqlServer_OnConnectionCallback OnConnectionClose
    {
      add
      {
        // Uses the same map as OnConnectionOpen, and the name in the key keeps the two events'
        // handlers apart.
        IntPtr __nHandler = SqlServer_OnConnectionMap.Create(value, (instance, nameof(OnConnectionClose)));
        Djinee.SqlServer_OnConnectionClose_Append_DjineeSqlServer_OnConnectionHandler(instance, __nHandler);
        Djinee.SqlServer_OnConnectionHandler_Release(__nHandler);
      }
      remove
      {
        IntPtr __nHandler = SqlServer_OnConnectionMap.TryGetHandler(value, (instance, nameof(OnConnectionClose)));
        if (IntPtr.Zero != __nHandler)
          Djinee.SqlServer_OnConnectionClose_Remove_DjineeSqlServer_OnConnectionHandler(instance, __nHandler);
      }
    }    
    /// <summary>
    /// Static, so there is no wrapper handle to keep alive; a zero handle from the native call
    /// returns null.
    /// </summary>
    public static SqlServer Instance()
    {
      IntPtr __result = Djinee.SqlServer_Instance();
      SqlServer __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A reused wrapper holds its own reference, so the one from SqlServer_Instance is released;
        // a new wrapper keeps it.
        __result2 = SqlServer.Factory.Get(out found, __result);
        if (found)
          Djinee.SqlServer_Release(__result);
      }
      return __result2;
    }

    static SqlServerFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class SqlServerFactory : DjineeFactory<SqlServer>
    {
      internal override SqlServer CreateManaged(IntPtr native)
      {
        // The assert stops a zero handle from being wrapped.
        ILog.Assert(IntPtr.Zero != native);
        return new SqlServer(native);
      }
    }

    public static SqlServerFactory Factory
    {
      get
      {
        // The unlocked read returns the factory once it exists; the write lock is only taken
        // before that.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          // The second null check under the lock keeps racing threads from each creating a
          // factory.
          if (null == factoryInstance)
            factoryInstance = new SqlServer.SqlServerFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
