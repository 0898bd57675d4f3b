/*
 * Wraps a native handle released with CompGetGeoSystem_Release. It exposes GetGeoSystem plus
 * IsType_/AsType_ pairs that test and convert the same native object to ObjectProvider,
 * ObjectContainer, its own type and KorFinProject. A returned handle goes through the target
 * type's Factory. A zero handle gives null, an already wrapped handle is released after its
 * wrapper is found, and a fresh handle is kept by the new wrapper. The factory, the finalizer and
 * GC.KeepAlive follow the same pattern as AppManager.
 */
using System;

namespace BradaTo
{
  namespace SDK
  {
    public class CompGetGeoSystem
    {
      #region Lifetime
      /// <summary>
      /// Held until finalization. Methods read it without checking for zero.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;
      internal CompGetGeoSystem(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Release happens only here, so a wrapper that stays reachable keeps its native object
      /// alive.
      /// </summary>
      ~CompGetGeoSystem()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.CompGetGeoSystem_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      #endregion

      #region Factory break-boundary
      private static CompGetGeoSystemFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      public static CompGetGeoSystemFactory Factory
      {
        get
        {
          CompGetGeoSystemFactory it = factoryInstance;
          if (null == it)
          {
            locker.EnterWriteLock();
            // Re-tested inside the write lock, because the unlocked read above may have seen null
            // just before another thread assigned the factory.
            if (null == factoryInstance)
            {
              factoryInstance = new CompGetGeoSystemFactory();
            }
            it = factoryInstance;
            locker.ExitWriteLock();
          }
          return it;
        }
      }

      /// <summary>
      /// Only supplies construction from a handle. Lookup of existing wrappers is inherited.
      /// </summary>
      public class CompGetGeoSystemFactory : DjineeFactory<CompGetGeoSystem>
      {
        internal override CompGetGeoSystem CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new CompGetGeoSystem(native);
        }
      }
      #endregion

      #region Methods
      /// <summary>
      /// Returns null when the native call gives a zero handle. Otherwise it returns the GeoSystem
      /// wrapper already mapped to that handle, or a new one.
      /// </summary>
      public GeoSystem GetGeoSystem()
      {
        IntPtr rslt = Djinee.CompGetGeoSystem_GetGeoSystem(instance);
        GeoSystem ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = GeoSystem.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.GeoSystem_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      /// <summary>
      /// A plain boolean query. No handle is returned, so nothing needs releasing.
      /// </summary>
      public bool IsType_ObjectProvider()
      {
        bool rslt = Djinee.CompGetGeoSystem_IsType_ObjectProvider(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public ObjectProvider AsType_ObjectProvider()
      {
        IntPtr rslt = Djinee.CompGetGeoSystem_AsType_ObjectProvider(instance);
        ObjectProvider ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = ObjectProvider.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.ObjectProvider_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_ObjectContainer()
      {
        bool rslt = Djinee.CompGetGeoSystem_IsType_ObjectContainer(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public ObjectContainer AsType_ObjectContainer()
      {
        IntPtr rslt = Djinee.CompGetGeoSystem_AsType_ObjectContainer(instance);
        ObjectContainer ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = ObjectContainer.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.ObjectContainer_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_CompGetGeoSystem()
      {
        bool rslt = Djinee.CompGetGeoSystem_IsType_CompGetGeoSystem(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      /// <summary>
      /// The unqualified Factory resolves to CompGetGeoSystem.Factory, so the result may be this
      /// same wrapper.
      /// </summary>
      public CompGetGeoSystem AsType_CompGetGeoSystem()
      {
        IntPtr rslt = Djinee.CompGetGeoSystem_AsType_CompGetGeoSystem(instance);
        CompGetGeoSystem ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.CompGetGeoSystem_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_KorFinProject()
      {
        bool rslt = Djinee.CompGetGeoSystem_IsType_KorFinProject(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public KorFinProject AsType_KorFinProject()
      {
        IntPtr rslt = Djinee.CompGetGeoSystem_AsType_KorFinProject(instance);
        KorFinProject ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = KorFinProject.Factory.Get(out existing, rslt);
          // When existing is true, KorFinProject's wrapper already owns a handle, so this extra
          // one is released. Otherwise the new wrapper keeps rslt.
          if (existing)
          {
            Djinee.KorFinProject_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }
      #endregion
    }
  }
}
