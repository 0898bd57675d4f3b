/*
 * Wraps a native data blob store handle that can be tested for and cast to its own type or to the
 * two cached store variants. Each cast's non-zero result goes through the target type's factory,
 * which reuses an existing wrapper or builds one, and the found flag decides whether the cast's
 * extra reference is released. The factory is created once on first use, and the finalizer
 * releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class DataBlobStore
  {
    /// <summary>
    /// The handle must be non-zero; the nested factory's CreateManaged is where new wrappers come
    /// from.
    /// </summary>
    internal DataBlobStore(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~DataBlobStore()
    {
      // The handle is released once and then zeroed, so the finalizer drops exactly one reference.
      if (IntPtr.Zero != instance)
      {
        Djinee.DataBlobStore_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public bool IsType_DataBlobStore()
    {
      bool __result = Djinee.DataBlobStore_IsType_DataBlobStore(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public DataBlobStore AsType_DataBlobStore()
    {
      // Casting to DataBlobStore itself can return a handle that is already wrapped, in which case
      // the factory returns that wrapper.
      IntPtr __result = Djinee.DataBlobStore_AsType_DataBlobStore(instance);
      DataBlobStore __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A cached wrapper already has its own reference, so the one returned by the cast is
        // released; a newly created wrapper keeps it.
        __result2 = DataBlobStore.Factory.Get(out found, __result);
        if (found)
          Djinee.DataBlobStore_Release(__result);
      }
      // KeepAlive holds this wrapper reachable so its finalizer cannot release the handle while
      // the cast runs.
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CachedBlobStore()
    {
      bool __result = Djinee.DataBlobStore_IsType_CachedBlobStore(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CachedBlobStore AsType_CachedBlobStore()
    {
      // A zero handle means the store is not a CachedBlobStore, and null is returned.
      IntPtr __result = Djinee.DataBlobStore_AsType_CachedBlobStore(instance);
      CachedBlobStore __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CachedBlobStore.Factory.Get(out found, __result);
        // Worked count: a wrapper that already exists holds one reference, the cast makes it two,
        // and this release restores one.
        if (found)
          Djinee.CachedBlobStore_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CachedBlobStore2()
    {
      bool __result = Djinee.DataBlobStore_IsType_CachedBlobStore2(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CachedBlobStore2 AsType_CachedBlobStore2()
    {
      // The CachedBlobStore2 cast uses that type's factory and release function, which must match
      // the returned handle's type.
      IntPtr __result = Djinee.DataBlobStore_AsType_CachedBlobStore2(instance);
      CachedBlobStore2 __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CachedBlobStore2.Factory.Get(out found, __result);
        if (found)
          Djinee.CachedBlobStore2_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// Shared factory slot, filled once by the Factory getter.
    /// </summary>
    static DataBlobStoreFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class DataBlobStoreFactory : DjineeFactory<DataBlobStore>
    {
      internal override DataBlobStore CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new DataBlobStore(native);
      }
    }

    public static DataBlobStoreFactory Factory
    {
      get
      {
        // After the first call this unlocked read finds the factory and returns it at once.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          // Re-checking under the write lock stops two threads that both read null from creating
          // two factories.
          if (null == factoryInstance)
            factoryInstance = new DataBlobStore.DataBlobStoreFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
