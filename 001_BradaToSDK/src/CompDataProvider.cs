/*
 * Wraps a native computed-data provider handle and passes each query or action straight to a
 * matching Djinee call. Identity values come back as new ObjectID or Guid wrappers built per call.
 * Each IsType/AsType pair tests for or casts to a related type, and each cast result passes
 * through that type's factory so existing wrappers are reused. The shared factory is created once
 * under a lock, and the finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
  public class CompDataProvider
  {
    internal CompDataProvider(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~CompDataProvider()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.CompDataProvider_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// A zero handle gives null; otherwise a fresh ObjectID wrapper is built directly, with no
    /// factory lookup, so two calls return two different wrapper objects.
    /// </summary>
    public ObjectID GetObjectID()
    {
      IntPtr __result = Djinee.CompDataProvider_GetObjectID(instance);
      ObjectID __result2 = (IntPtr.Zero == __result) ? null : new ObjectID(__result);
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// This Guid is the SDK's own wrapper type constructed from a handle and can be null, which
    /// rules out the value-type System.Guid.
    /// </summary>
    public Guid GetGuid()
    {
      IntPtr __result = Djinee.CompDataProvider_GetGuid(instance);
      Guid __result2 = (IntPtr.Zero == __result) ? null : new Guid(__result);
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// The boolean results of this and the following queries come straight from the native side,
    /// with no caching in the wrapper.
    /// </summary>
    public bool CanImport()
    {
      bool __result = Djinee.CompDataProvider_CanImport(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public bool IsUpToDate()
    {
      bool __result = Djinee.CompDataProvider_IsUpToDate(instance);
      GC.KeepAlive(this);
      return __result;
    }

    /// <summary>
    /// The returned flag is the native update's own result; the wrapper keeps no state of its own
    /// here.
    /// </summary>
    public bool TryUpdate()
    {
      bool __result = Djinee.CompDataProvider_TryUpdate(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public void Invalidate()
    {
      // No value is returned, so the wrapper cannot tell whether invalidation had any effect.
      Djinee.CompDataProvider_Invalidate(instance);
      GC.KeepAlive(this);
    }

    public bool IsType_CompProperties()
    {
      bool __result = Djinee.CompDataProvider_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return __result;
    }

    /// <summary>
    /// A zero handle from the cast becomes null, so checking the result for null does the same job
    /// as calling IsType_CompProperties first.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      IntPtr __result = Djinee.CompDataProvider_AsType_CompProperties(instance);
      CompProperties __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A new wrapper keeps the cast's reference as its own, so nothing is released; for an
        // existing wrapper it is released, leaving the count unchanged.
        __result2 = CompProperties.Factory.Get(out found, __result);
        if (found)
          Djinee.CompProperties_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_DomainObject()
    {
      bool __result = Djinee.CompDataProvider_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public DomainObject AsType_DomainObject()
    {
      // A handle already wrapped as a DomainObject brings back that same wrapper; only a handle
      // seen for the first time builds a new one.
      IntPtr __result = Djinee.CompDataProvider_AsType_DomainObject(instance);
      DomainObject __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = DomainObject.Factory.Get(out found, __result);
        // The release here balances the reference the cast added, so the count held for the
        // existing wrapper stays as it was.
        if (found)
          Djinee.DomainObject_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CompUpdatable()
    {
      bool __result = Djinee.CompDataProvider_IsType_CompUpdatable(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      // Follows the same steps as the other casts, using the CompUpdatable factory and release
      // function.
      IntPtr __result = Djinee.CompDataProvider_AsType_CompUpdatable(instance);
      CompUpdatable __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CompUpdatable.Factory.Get(out found, __result);
        if (found)
          Djinee.CompUpdatable_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CompDataProvider()
    {
      bool __result = Djinee.CompDataProvider_IsType_CompDataProvider(instance);
      GC.KeepAlive(this);
      return __result;
    }

    /// <summary>
    /// Casting to the provider's own type also goes through the factory, so the result can be a
    /// wrapper that already exists rather than a new one.
    /// </summary>
    public CompDataProvider AsType_CompDataProvider()
    {
      IntPtr __result = Djinee.CompDataProvider_AsType_CompDataProvider(instance);
      CompDataProvider __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CompDataProvider.Factory.Get(out found, __result);
        if (found)
          Djinee.CompDataProvider_Release(__result);
      }
      // This wrapper must stay alive until the cast has read its handle; the returned wrapper
      // holds a reference of its own.
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_EnergyImportObject()
    {
      bool __result = Djinee.CompDataProvider_IsType_EnergyImportObject(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public EnergyImportObject AsType_EnergyImportObject()
    {
      // A zero handle from this cast yields null rather than an EnergyImportObject wrapper.
      IntPtr __result = Djinee.CompDataProvider_AsType_EnergyImportObject(instance);
      EnergyImportObject __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = EnergyImportObject.Factory.Get(out found, __result);
        if (found)
          Djinee.EnergyImportObject_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// One factory per process, created on first access to Factory and shared by all threads.
    /// </summary>
    static CompDataProviderFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class CompDataProviderFactory : DjineeFactory<CompDataProvider>
    {
      internal override CompDataProvider CreateManaged(IntPtr native)
      {
        // The assert rejects a zero handle before a wrapper is built around it.
        ILog.Assert(IntPtr.Zero != native);
        return new CompDataProvider(native);
      }
    }

    public static CompDataProviderFactory Factory
    {
      get
      {
        // Once the factory exists, this unlocked read returns it without taking the lock.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          // Checking again under the write lock stops two threads that both saw null from creating
          // two factories.
          if (null == factoryInstance)
            factoryInstance = new CompDataProvider.CompDataProviderFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
