/*
 * Wraps a native computed-data provider object handle with the same queries as CompDataProvider,
 * namely identity, import check, update and invalidation, plus IsType/AsType pairs for a wider set
 * of related types such as conductors, catenaries, poles and 3D geometry. Each call forwards the
 * stored handle to a Djinee function and keeps the wrapper alive until that call returns. Cast
 * results pass through the target type's factory, which either reuses a wrapper or makes one, and
 * the found flag decides whether the cast's extra reference is released. A shared factory is
 * created lazily, and the finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
  public class CompDataProviderObject
  {
    internal CompDataProviderObject(IntPtr native)
    {
      // Construction is internal and rejects a zero handle; new wrappers are made by the nested
      // factory's CreateManaged.
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    internal IntPtr instance = IntPtr.Zero;


    ~CompDataProviderObject()
    {
      // Releasing and then clearing the handle leaves the finalizer unable to release the same
      // reference twice.
      if (IntPtr.Zero != instance)
      {
        Djinee.CompDataProviderObject_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    public ObjectID GetObjectID()
    {
      // Each call builds a new ObjectID wrapper around the returned handle, with no factory reuse;
      // a zero handle returns null.
      IntPtr __result = Djinee.CompDataProviderObject_GetObjectID(instance);
      ObjectID __result2 = (IntPtr.Zero == __result) ? null : new ObjectID(__result);
      GC.KeepAlive(this);
      return __result2;
    }

    public Guid GetGuid()
    {
      // Like GetObjectID, a non-zero handle becomes a new SDK Guid wrapper, which is why the
      // result can be null.
      IntPtr __result = Djinee.CompDataProviderObject_GetGuid(instance);
      Guid __result2 = (IntPtr.Zero == __result) ? null : new Guid(__result);
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// The answer comes from the native object on each call; nothing is cached in this wrapper.
    /// </summary>
    public bool CanImport()
    {
      bool __result = Djinee.CompDataProviderObject_CanImport(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public bool IsUpToDate()
    {
      bool __result = Djinee.CompDataProviderObject_IsUpToDate(instance);
      GC.KeepAlive(this);
      return __result;
    }

    /// <summary>
    /// The result reports the native update's outcome; a caller can check IsUpToDate before or
    /// after the call.
    /// </summary>
    public bool TryUpdate()
    {
      bool __result = Djinee.CompDataProviderObject_TryUpdate(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public void Invalidate()
    {
      // Only the native state is touched; the wrapper has no fields besides its handle.
      Djinee.CompDataProviderObject_Invalidate(instance);
      GC.KeepAlive(this);
    }

    public bool IsType_CompProperties()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_CompProperties(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CompProperties AsType_CompProperties()
    {
      // A zero handle becomes null, so callers can test the result for null instead of calling
      // IsType_CompProperties first.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_CompProperties(instance);
      CompProperties __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        // A reused existing wrapper holds its own reference, so the cast's reference is released here; a
        // new wrapper keeps it.
        __result2 = CompProperties.Factory.Get(out found, __result);
        if (found)
          Djinee.CompProperties_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_DomainObject()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public DomainObject AsType_DomainObject()
    {
      // If a DomainObject wrapper already exists for this native object, that wrapper is returned;
      // otherwise a new one is made.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_DomainObject(instance);
      DomainObject __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = DomainObject.Factory.Get(out found, __result);
        // Worked count: an existing wrapper holds 1 reference, the cast adds 1 to make 2, and this
        // release brings it back to 1.
        if (found)
          Djinee.DomainObject_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CompUpdatable()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_CompUpdatable(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CompUpdatable AsType_CompUpdatable()
    {
      // The cast follows the same pattern as the others, using the CompUpdatable factory and
      // release function.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_CompUpdatable(instance);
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

    public bool IsType_CompDataProviderObject()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_CompDataProviderObject(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CompDataProviderObject AsType_CompDataProviderObject()
    {
      // A cast to this object's own type still goes through the factory, so it can return an
      // existing wrapper instead of making a second one.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_CompDataProviderObject(instance);
      CompDataProviderObject __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CompDataProviderObject.Factory.Get(out found, __result);
        if (found)
          Djinee.CompDataProviderObject_Release(__result);
      }
      // Only this wrapper has to stay reachable through the cast; the returned wrapper keeps a
      // reference of its own.
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_ConductorCalculationState()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_ConductorCalculationState(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public ConductorCalculationState AsType_ConductorCalculationState()
    {
      // A zero handle from the native cast ends as null and never reaches the
      // ConductorCalculationState factory.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_ConductorCalculationState(instance);
      ConductorCalculationState __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = ConductorCalculationState.Factory.Get(out found, __result);
        // The release function must match the target type; using this wrapper's own release would
        // drop the wrong reference.
        if (found)
          Djinee.ConductorCalculationState_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_Conductor2()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_Conductor2(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public Conductor2 AsType_Conductor2()
    {
      // Conductor2 results follow the same rule: a found wrapper is reused and the cast's
      // reference is released, while a new wrapper keeps it.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_Conductor2(instance);
      Conductor2 __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = Conductor2.Factory.Get(out found, __result);
        if (found)
          Djinee.Conductor2_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_ConductorDefinition2()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_ConductorDefinition2(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public ConductorDefinition2 AsType_ConductorDefinition2()
    {
      // The cast handle is either taken over by a new ConductorDefinition2 wrapper or released
      // because a wrapper already holds one.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_ConductorDefinition2(instance);
      ConductorDefinition2 __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = ConductorDefinition2.Factory.Get(out found, __result);
        if (found)
          Djinee.ConductorDefinition2_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_ConductorCatenary()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_ConductorCatenary(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public ConductorCatenary AsType_ConductorCatenary()
    {
      // With no wrapper yet for this native catenary, Get builds one and found stays false, so
      // nothing is released.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_ConductorCatenary(instance);
      ConductorCatenary __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = ConductorCatenary.Factory.Get(out found, __result);
        if (found)
          Djinee.ConductorCatenary_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_CompGeometry3DObject()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_CompGeometry3DObject(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public CompGeometry3DObject AsType_CompGeometry3DObject()
    {
      // 3D geometry casts go through the CompGeometry3DObject factory, giving one wrapper per
      // native object.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_CompGeometry3DObject(instance);
      CompGeometry3DObject __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = CompGeometry3DObject.Factory.Get(out found, __result);
        if (found)
          Djinee.CompGeometry3DObject_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_ConductorFieldCatenary()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_ConductorFieldCatenary(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public ConductorFieldCatenary AsType_ConductorFieldCatenary()
    {
      // A null result means the cast produced a zero handle.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_ConductorFieldCatenary(instance);
      ConductorFieldCatenary __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = ConductorFieldCatenary.Factory.Get(out found, __result);
        if (found)
          Djinee.ConductorFieldCatenary_Release(__result);
      }
      GC.KeepAlive(this);
      return __result2;
    }

    public bool IsType_Pole2()
    {
      bool __result = Djinee.CompDataProviderObject_IsType_Pole2(instance);
      GC.KeepAlive(this);
      return __result;
    }

    public Pole2 AsType_Pole2()
    {
      // Pole2 casts follow the same reuse and release rule as the conductor casts above.
      IntPtr __result = Djinee.CompDataProviderObject_AsType_Pole2(instance);
      Pole2 __result2;
      if (IntPtr.Zero == __result)
        __result2 = null;
      else
      {
        bool found = false;
        __result2 = Pole2.Factory.Get(out found, __result);
        if (found)
          Djinee.Pole2_Release(__result);
      }
      // Keeps this wrapper from being finalized until the Pole2 cast has finished with its handle.
      GC.KeepAlive(this);
      return __result2;
    }

    /// <summary>
    /// Static, so one factory serves every CompDataProviderObject wrapper in the process.
    /// </summary>
    static CompDataProviderObjectFactory factoryInstance = null;
    static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class CompDataProviderObjectFactory : DjineeFactory<CompDataProviderObject>
    {
      internal override CompDataProviderObject CreateManaged(IntPtr native)
      {
        // The assert guards against wrapping a zero handle.
        ILog.Assert(IntPtr.Zero != native);
        return new CompDataProviderObject(native);
      }
    }

    public static CompDataProviderObjectFactory Factory
    {
      get
      {
        // Unlocked fast path; the lock is taken only while the factory has not been made yet.
        var instance = factoryInstance;
        if (null == instance)
        {
          locker.EnterWriteLock();
          // The re-check inside the lock means only the first thread to get the lock creates the
          // factory.
          if (null == factoryInstance)
            factoryInstance = new CompDataProviderObject.CompDataProviderObjectFactory();
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
  }
}
