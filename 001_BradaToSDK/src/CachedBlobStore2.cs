/*
 * Wraps a second native cached blob store type with the same shape as CachedBlobStore: a cast to
 * DataBlobStore, a connect-by-directory factory call and a finalizer that releases the handle.
 * Native results go through the target type's factory, where a reused wrapper causes the incoming
 * reference to be released. The factory itself is created on first use under a lock and then
 * shared by every caller.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class CachedBlobStore2
  {
    internal CachedBlobStore2(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~CachedBlobStore2()
    {
      // The handle is released once and then cleared, so the finalizer leaves no reference behind
      // and never releases twice.
      if (IntPtr.Zero != instance)
      {
        Djinee.CachedBlobStore2_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public bool IsType_DataBlobStore()
    {
      bool __result = Djinee.CachedBlobStore2_IsType_DataBlobStore(instance);
      // The wrapper stays reachable until the native type test has finished with its handle.
      GC.KeepAlive(this);
      return __result;
    }

    public DataBlobStore AsType_DataBlobStore()
    {
      IntPtr __result = Djinee.CachedBlobStore2_AsType_DataBlobStore(instance);
      DataBlobStore __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A new wrapper keeps the cast's reference as its own; for an existing
        // wrapper the cast's reference is released.
        __result2 = DataBlobStore.Factory.Get(out found, __result);
        if (found)
          Djinee.DataBlobStore_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    static CachedBlobStore2Factory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class CachedBlobStore2Factory : DjineeFactory<CachedBlobStore2>
    {
      public CachedBlobStore2 TryConnectToDirectory(Location storageDir)
      {
        // A null storageDir throws here, before any native call is made.
        IntPtr __native_storageDir = storageDir.instance;
        IntPtr __result = Djinee.CachedBlobStore2_Factory_TryConnectToDirectory_Location(__native_storageDir);
        CachedBlobStore2 __result2;
        // Zero means no store was connected for that directory, and the caller receives null.
        if (IntPtr.Zero == __result)
          __result2 = null;
        else
        {
          bool found = false;
          __result2 = CachedBlobStore2.Factory.Get(out found, __result);
          // As in the cast above, a store that is already wrapped keeps its existing wrapper and
          // the connect's added reference is dropped.
          if (found)
            Djinee.CachedBlobStore2_Release(__result);
        }
        GC.KeepAlive(storageDir);
        return __result2;
      }

      internal override CachedBlobStore2 CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new CachedBlobStore2(native);
      }
    }

    public static CachedBlobStore2Factory Factory
    {
      get
      {
        // This is the fast path: after the first call the field is set and no lock is taken.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          // The second check inside the lock covers a thread that created the factory between the
          // unlocked read and the lock.
          if (null == factoryInstance)
            factoryInstance = new CachedBlobStore2.CachedBlobStore2Factory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
