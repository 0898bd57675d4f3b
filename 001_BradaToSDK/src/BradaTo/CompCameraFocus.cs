/*
 * Wraps a native handle released with CompCameraFocus_Release. FocusObject passes an object
 * identifier, and IsType_/AsType_ pairs test and convert the same native object to other wrapper
 * types. Each AsType_ method sends the returned handle through the target type's Factory, releases
 * it when a wrapper already existed, and returns null for a zero handle. The lazily created
 * factory, the finalizer release and GC.KeepAlive after each native call follow the same pattern
 * as AppManager.
 */
using System;

namespace BradaTo
{
  namespace SDK
  {
    public class CompCameraFocus
    {
      #region Lifetime
      /// <summary>
      /// Every method passes this to native code unchecked, so it is only meaningful before
      /// finalization.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;
      internal CompCameraFocus(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Runs once no managed references remain. The zero check skips release when no handle is
      /// held.
      /// </summary>
      ~CompCameraFocus()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.CompCameraFocus_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      #endregion

      #region Factory break-boundary
      private static CompCameraFocusFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      public static CompCameraFocusFactory Factory
      {
        get
        {
          // Read once into a local so that the returned value cannot change between the check and
          // the return.
          CompCameraFocusFactory it = factoryInstance;
          if (null == it)
          {
            locker.EnterWriteLock();
            // The second null test under the lock stops two racing threads from each creating a
            // factory.
            if (null == factoryInstance)
            {
              factoryInstance = new CompCameraFocusFactory();
            }
            it = factoryInstance;
            locker.ExitWriteLock();
          }
          return it;
        }
      }

      /// <summary>
      /// Unlike AppManager's and WelcomeApp's factories, this one has no native Get overload. In
      /// the code shown, wrappers of this type come from handles that other calls return, such as
      /// AsType_CompCameraFocus.
      /// </summary>
      public class CompCameraFocusFactory : DjineeFactory<CompCameraFocus>
      {
        internal override CompCameraFocus CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new CompCameraFocus(native);
        }
      }
      #endregion

      #region Methods
      /// <summary>
      /// objectID must not be null. Its instance is read without a check, so null throws
      /// NullReferenceException before the native call. Both objects are kept alive until the call
      /// returns.
      /// </summary>
      public void FocusObject(ObjectID objectID)
      {
        IntPtr argObjectID0 = objectID.instance;
        Djinee.CompCameraFocus_FocusObject_ObjectID(instance, argObjectID0);
        GC.KeepAlive(this);
        GC.KeepAlive(objectID);
      }

      public bool IsType_BaseApp()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_BaseApp(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      /// <summary>
      /// Callers may skip IsType_BaseApp and test this result for null, since a zero handle gives
      /// null.
      /// </summary>
      public BaseApp AsType_BaseApp()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_BaseApp(instance);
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

      public bool IsType_CompSpatialView()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_CompSpatialView(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public CompSpatialView AsType_CompSpatialView()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_CompSpatialView(instance);
        CompSpatialView ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = CompSpatialView.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.CompSpatialView_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_CompCameraFocus()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_CompCameraFocus(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      /// <summary>
      /// The unqualified Factory here is CompCameraFocus.Factory. The result is whichever wrapper
      /// the factory maps the returned handle to, which may be this same object.
      /// </summary>
      public CompCameraFocus AsType_CompCameraFocus()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_CompCameraFocus(instance);
        CompCameraFocus ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.CompCameraFocus_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_CompSelectionContext()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_CompSelectionContext(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public CompSelectionContext AsType_CompSelectionContext()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_CompSelectionContext(instance);
        CompSelectionContext ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          // If the factory reports an existing wrapper, that wrapper is returned and this
          // duplicate handle is released.
          ret = CompSelectionContext.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.CompSelectionContext_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_InventoryApp()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_InventoryApp(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public InventoryApp AsType_InventoryApp()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_InventoryApp(instance);
        InventoryApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          ret = InventoryApp.Factory.Get(out existing, rslt);
          // Release must depend on existing. Releasing after a new wrapper was created would leave
          // that wrapper holding a released handle, and its finalizer would release it again.
          if (existing)
          {
            Djinee.InventoryApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }

      public bool IsType_SpotlightApp()
      {
        bool rslt = Djinee.CompCameraFocus_IsType_SpotlightApp(instance);
        GC.KeepAlive(this);
        return rslt;
      }

      public SpotlightApp AsType_SpotlightApp()
      {
        IntPtr rslt = Djinee.CompCameraFocus_AsType_SpotlightApp(instance);
        SpotlightApp ret = null;
        if (IntPtr.Zero != rslt)
        {
          bool existing;
          // Like the other conversions, the returned handle goes through the target type's own
          // factory, not this class's.
          ret = SpotlightApp.Factory.Get(out existing, rslt);
          if (existing)
          {
            Djinee.SpotlightApp_Release(rslt);
          }
        }
        GC.KeepAlive(this);
        return ret;
      }
      #endregion
    }
  }
}
