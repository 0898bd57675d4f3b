/*
 * Wraps a native handle released with AppManager_Release and forwards calls that register apps,
 * set, reset or read the active app, look up registered apps by type and run a per-frame step. A
 * static factory, created on first use, turns returned native handles into managed wrappers. Each
 * method that gets a handle back passes it to the target type's Factory.Get, releases it when a
 * wrapper already existed, and returns null when the handle is zero. Calls end with GC.KeepAlive
 * on this and on any wrapper arguments. OnAppChanged turns delegates into native handler handles
 * through ChangedMap.
 */
using System;

namespace BradaTo
{
  namespace SDK
  {
    public class AppManager
    {
      #region Lifetime
      /// <summary>
      /// Zero only after the finalizer has released it. It is internal so that sibling wrappers can
      /// pass it to native calls, as RegisterApp does with BaseApp.instance.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;
      /// <summary>
      /// In the code shown, only CreateManaged calls this constructor. The assertion rejects a zero
      /// handle.
      /// </summary>
      internal AppManager(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the handle this wrapper took over. Resetting it to zero means a later zero check
      /// skips a second release.
      /// </summary>
      ~AppManager()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.AppManager_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      #endregion

      #region Factory break-boundary
      private static AppManagerFactory factoryInstance = null;
      /// <summary>
      /// Guards only the first creation of factoryInstance. Reads after that point do not take it.
      /// </summary>
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      public static AppManagerFactory Factory
      {
        get
        {
          // Fast path: once the factory exists, it is returned without taking the lock.
          AppManagerFactory it = factoryInstance;
          if (null == it)
          {
            locker.EnterWriteLock();
            // Checked again under the lock, because another thread may have created the factory
            // between the first read and entering the lock. Without this check, two factories
            // could be made.
            if (null == factoryInstance)
            {
              factoryInstance = new AppManagerFactory();
            }
            it = factoryInstance;
            locker.ExitWriteLock();
          }
          return it;
        }
      }

      /// <summary>
      /// Adds a native-backed Get overload on top of the inherited DjineeFactory lookup.
      /// CreateManaged is the override that builds a wrapper from a handle.
      /// </summary>
      public class AppManagerFactory : DjineeFactory<AppManager>
      {
        /// <summary>
        /// A null initialApp is sent as a zero handle, not rejected. A zero result gives null.
        /// Otherwise, if a wrapper for rslt already existed, that wrapper keeps its own handle and
        /// this extra one is released. A new wrapper instead keeps rslt, and its finalizer releases
        /// it.
        /// </summary>
        public AppManager Get(BaseApp initialApp)
        {
          IntPtr argInitialApp0 = initialApp != null ? initialApp.instance : IntPtr.Zero;
          IntPtr rslt = Djinee.AppManager_Factory_Get_BaseApp(argInitialApp0);
          AppManager ret = null;
          if (IntPtr.Zero != rslt)
          {
            bool existing;
            ret = AppManager.Factory.Get(out existing, rslt);
            if (existing)
            {
              Djinee.AppManager_Release(rslt);
            }
          }
          if (initialApp != null)
          {
            // Keeps initialApp reachable until the native call has returned, so its finalizer
            // cannot release the handle that was passed in.
            GC.KeepAlive(initialApp);
          }
          return ret;
        }

        internal override AppManager CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new AppManager(native);
        }
      }
      #endregion

      #region Callbacks
      /// <summary>
      /// Each add creates a fresh native handler handle for the delegate and appends it. The add
      /// then releases this method's own reference to that handle.
      /// </summary>
      public event ChangedCallback OnAppChanged
      {
        add
        {
          IntPtr map = ChangedMap.Create(value);
          Djinee.AppManager_OnAppChanged_Append_DjineeChangedHandler(instance, map);
          Djinee.ChangedHandler_Release(map);
        }
        remove
        {
          // Removal looks up the handle ChangedMap already holds for the delegate. If the lookup
          // gives zero, the native call is skipped and nothing happens.
          IntPtr map = ChangedMap.TryGetHandler(value);
          if (IntPtr.Zero != map)
          {
            Djinee.AppManager_OnAppChanged_Remove_DjineeChangedHandler(instance, map);
          }
        }
      }
      #endregion

      #region Methods
      public void ResetActiveApp()
      {
        Djinee.AppManager_ResetActiveApp(instance);
        // Without this, the wrapper could be finalized once instance has been read, which would
        // release the handle while native code still uses it.
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Returns null whenever the native call gives a zero handle.
      /// </summary>
      public BaseApp GetActiveApp()
      {
        IntPtr rslt = Djinee.AppManager_GetActiveApp(instance);
        BaseApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = BaseApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.BaseApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      /// <summary>
      /// The five TryGetRegistedApp_ methods differ only in the native call and wrapper type. Each
      /// returns null for a zero handle, so callers must check for null.
      /// </summary>
      public WelcomeApp TryGetRegistedApp_WelcomeApp()
      {
        IntPtr rslt = Djinee.AppManager_TryGetRegistedApp_WelcomeApp(instance);
        WelcomeApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = WelcomeApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.WelcomeApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public DesignApp TryGetRegistedApp_DesignApp()
      {
        IntPtr rslt = Djinee.AppManager_TryGetRegistedApp_DesignApp(instance);
        DesignApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = DesignApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.DesignApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public InventoryApp TryGetRegistedApp_InventoryApp()
      {
        IntPtr rslt = Djinee.AppManager_TryGetRegistedApp_InventoryApp(instance);
        InventoryApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = InventoryApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.InventoryApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public EnergyDefinitionApp TryGetRegistedApp_EnergyDefinitionApp()
      {
        IntPtr rslt = Djinee.AppManager_TryGetRegistedApp_EnergyDefinitionApp(instance);
        EnergyDefinitionApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = EnergyDefinitionApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.EnergyDefinitionApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public SpotlightApp TryGetRegistedApp_SpotlightApp()
      {
        IntPtr rslt = Djinee.AppManager_TryGetRegistedApp_SpotlightApp(instance);
        SpotlightApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = SpotlightApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.SpotlightApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      /// <summary>
      /// A null app is sent as a zero handle with no managed-side check.
      /// </summary>
      public void RegisterApp(BaseApp app)
      {
        IntPtr argApp0 = app != null ? app.instance : IntPtr.Zero;
        Djinee.AppManager_RegisterApp_BaseApp(instance, argApp0);
        GC.KeepAlive(this);
        if (app != null)
        {
          GC.KeepAlive(app);
        }
      }

      /// <summary>
      /// Handles its argument like RegisterApp: null becomes a zero handle, and a non-null app is
      /// kept alive past the call.
      /// </summary>
      public void SetActiveApp(BaseApp app)
      {
        IntPtr argApp0 = app != null ? app.instance : IntPtr.Zero;
        Djinee.AppManager_SetActiveApp_BaseApp(instance, argApp0);
        GC.KeepAlive(this);
        if (app != null)
        {
          GC.KeepAlive(app);
        }
      }

      /// <summary>
      /// Pure pass-through: nothing on the managed side changes.
      /// </summary>
      public void OnFrame()
      {
        Djinee.AppManager_OnFrame(instance);
        GC.KeepAlive(this);
      }
      #endregion
    }
  }
}
