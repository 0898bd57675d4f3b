/*
 * Wraps a native SQL connection handle: it exposes the backing MDB file location and an open flag,
 * and raises a command event through native handlers. Event subscriptions are turned into native
 * handlers by SqlConnection_OnCommandMap and attached to or detached from the handle. A lazily
 * created shared factory builds wrappers, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class SqlConnection
  {
    internal SqlConnection(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~SqlConnection()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.SqlConnection_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public event SqlConnection_OnCommandCallback OnCommand
    {
      add
      {
        // The map turns the delegate into a native handler; once appended, the native side holds
        // it, so the reference from Create is released right after.
        IntPtr __nHandler = SqlConnection_OnCommandMap.Create(value);
        Djinee.SqlConnection_OnCommand_Append_DjineeSqlConnection_OnCommandHandler(instance, __nHandler);
        Djinee.SqlConnection_OnCommandHandler_Release(__nHandler);
      }
      remove
      {
        // TryGetHandler returns zero for a delegate that has no handler, and then removal does
        // nothing.
        IntPtr __nHandler = SqlConnection_OnCommandMap.TryGetHandler(value);
        if (IntPtr.Zero != __nHandler)
          Djinee.SqlConnection_OnCommand_Remove_DjineeSqlConnection_OnCommandHandler(instance, __nHandler);
      }
    }    
    public Location GetMDBFile()
    {
      IntPtr __result = Djinee.SqlConnection_GetMDBFile(instance);
      // Returns a new Location wrapper on each call, with no factory reuse; a zero handle gives
      // null.
      Location __result2 = (IntPtr.Zero == __result) ? null : new Location(__result);
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsOpen()
    {
      bool __result = Djinee.SqlConnection_IsOpen(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public void SetIsOpen(bool isOpen)
    {
      // Only the native flag changes; IsOpen reads the same flag back.
      Djinee.SqlConnection_SetIsOpen_bool(instance, isOpen);
      GC.KeepAlive(this);
    }

    static SqlConnectionFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class SqlConnectionFactory : DjineeFactory<SqlConnection>
    {
      internal override SqlConnection CreateManaged(IntPtr native)
      {
        // Rejects a zero handle before building a wrapper.
        ILog.Assert(IntPtr.Zero != native);
        return new SqlConnection(native);
      }
    }

    public static SqlConnectionFactory Factory
    {
      get
      {
        // Lock-free read first; the write lock and a second check run only until the factory
        // exists.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          if (null == factoryInstance)
            factoryInstance = new SqlConnection.SqlConnectionFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
