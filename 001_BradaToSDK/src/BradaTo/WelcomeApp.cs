/*
 * Wraps a native handle released with WelcomeApp_Release. Its factory adds a parameterless Get
 * that asks native code for an instance. GetAppColorTheme reads an integer and casts it to an
 * enum, and AsType_BaseApp converts the same native object to a BaseApp wrapper, returning null
 * for a zero handle. The finalizer release and GC.KeepAlive after each call follow the same
 * pattern as AppManager.
 */
using System;

namespace BradaTo
{
  namespace SDK
  {
    public class WelcomeApp
    {
      #region Lifetime
      /// <summary>
      /// Internal so that other wrappers can pass it to native calls. It is zero only after the
      /// finalizer has run.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;
      internal WelcomeApp(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      ~WelcomeApp()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.WelcomeApp_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      #endregion

      #region Factory break-boundary
      /// <summary>
      /// Static and per type, so all WelcomeApp wrappers share one factory.
      /// </summary>
      private static WelcomeAppFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      public static WelcomeAppFactory Factory
      {
        get
        {
          WelcomeAppFactory it = factoryInstance;
          if (null == it)
          {
            locker.EnterWriteLock();
            if (null == factoryInstance)
            {
              factoryInstance = new WelcomeAppFactory();
            }
            it = factoryInstance;
            locker.ExitWriteLock();
          }
          return it;
        }
      }

      public class WelcomeAppFactory : DjineeFactory<WelcomeApp>
      {
        /// <summary>
        /// There are no arguments, so there is nothing to keep alive. Inside,
        /// WelcomeApp.Factory.Get(out existing, rslt) resolves to the inherited lookup, not to this
        /// overload.
        /// </summary>
        public WelcomeApp Get()
        {
          IntPtr rslt = Djinee.WelcomeApp_Factory_Get();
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
          return ret;
        }

        internal override WelcomeApp CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new WelcomeApp(native);
        }
      }
      #endregion

      #region Methods
      /// <summary>
      /// The integer is cast to AppColorTheme without range checking, so a value with no named
      /// member still comes back as that raw number.
      /// </summary>
      public AppColorTheme GetAppColorTheme()
      {
        Int32 rslt = Djinee.WelcomeApp_GetAppColorTheme(instance);
        AppColorTheme ret = (AppColorTheme)rslt;
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_BaseApp()
      {
        bool rslt = Djinee.WelcomeApp_IsType_BaseApp(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      /// <summary>
      /// Returns null for a zero handle. If BaseApp's factory already had a wrapper for the handle,
      /// that wrapper is returned and the duplicate handle is released.
      /// </summary>
      public BaseApp AsType_BaseApp()
      {
        IntPtr rslt = Djinee.WelcomeApp_AsType_BaseApp(instance);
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
      #endregion
    }
  }
}
