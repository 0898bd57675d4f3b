/*
 * Wraps a native cached blob store handle, which can be tested for and cast to DataBlobStore and
 * is released when the wrapper is finalized. Stores are opened from a storage directory through
 * the nested factory, which is created lazily once and shared. Each native handle that comes back
 * passes through the target type's factory, and the found flag decides whether the caller's extra
 * reference is released.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class CachedBlobStore
  {
    internal CachedBlobStore(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~CachedBlobStore()
    {
      if (IntPtr.Zero != instance)
      {
        // Dropping this wrapper's reference is its only cleanup, so the handle must not be used
        // after this point.
        Djinee.CachedBlobStore_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public bool IsType_DataBlobStore()
    {
      bool __result = Djinee.CachedBlobStore_IsType_DataBlobStore(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public DataBlobStore AsType_DataBlobStore()
    {
      IntPtr __result = Djinee.CachedBlobStore_AsType_DataBlobStore(instance);
      DataBlobStore __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A reused wrapper keeps its own reference, so the cast's reference is released.
        __result2 = DataBlobStore.Factory.Get(out found, __result);
        if (found)
          Djinee.DataBlobStore_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// Shared by all threads; the Factory getter sets it once and it is never reset.
    /// </summary>
    static CachedBlobStoreFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class CachedBlobStoreFactory : DjineeFactory<CachedBlobStore>
    {
      /// <summary>
      /// storageDir must be non-null because its handle is read directly; a zero result from the
      /// native connect returns null instead of a store.
      /// </summary>
      public CachedBlobStore TryConnectToDirectory(Location storageDir)
      {
        IntPtr __native_storageDir = storageDir.instance;
        IntPtr __result = Djinee.CachedBlobStore_Factory_TryConnectToDirectory_Location(__native_storageDir);
        CachedBlobStore __result2;
        if (IntPtr.Zero == __result)
          __result2 = null;
        else
        {
          bool found = false;
          __result2 = CachedBlobStore.Factory.Get(out found, __result);
          if (found)
            Djinee.CachedBlobStore_Release(__result);
        }
        // Holds storageDir reachable so its finalizer cannot release the directory handle during
        // the native connect.
        GC.KeepAlive(storageDir);
        return __result2;
      }

      internal override CachedBlobStore CreateManaged(IntPtr native)
      {
        // Wraps a handle that the assert requires to be non-zero.
        ILog.Assert(IntPtr.Zero != native);
        return new CachedBlobStore(native);
      }
    }

    public static CachedBlobStoreFactory Factory
    {
      get
      {
        // The field is read once without the lock; only while it is still null does the getter
        // take the write lock and check again, so two threads that arrive together create one
        // factory and the later one reuses it.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          if (null == factoryInstance)
            factoryInstance = new CachedBlobStore.CachedBlobStoreFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
