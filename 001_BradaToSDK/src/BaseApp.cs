/*
 * Wraps a native app object held as an IntPtr handle and exposes its color theme plus paired type
 * checks and conversions to related view, selection and app types. Every method passes the stored
 * handle to a native call and then calls GC.KeepAlive(this). That keeps the finalizer, which
 * releases the handle, from running while the call still uses it. Each AsType_ conversion hands a
 * non-zero returned handle to the target type's factory and releases that handle when the factory
 * sets its release flag. A zero handle yields null. The nested factory is created lazily, once per
 * process, and builds wrappers from handles.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BradaTo.SDK
{
    #region BaseApp
    /// <summary>
    /// Managed counterpart of one native object. Instances are made only through the internal
    /// constructor, used by the factory, and the handle in instance is held until the finalizer
    /// releases it.
    /// </summary>
    public class BaseApp
    {
        # region methods

        /// <summary>
        /// The native result is cast straight to AppColorTheme, with no check that it matches a
        /// defined member.
        /// </summary>
        public AppColorTheme GetAppColorTheme()
        {
            var result_ = Djinee.BaseApp_GetAppColorTheme(instance);
            var r_ = ((AppColorTheme)result_);
            // Keeps this wrapper reachable until the native call is done. Without it the collector
            // could finalize the wrapper mid-call and release the handle still in use.
            GC.KeepAlive(this);
            return r_;
        }

        /// <summary>
        /// The native answer is returned unchanged; no managed type test is involved.
        /// </summary>
        public Boolean IsType_BaseApp()
        {
            bool result_ = Djinee.BaseApp_IsType_BaseApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public BaseApp AsType_BaseApp()
        {
            // A zero result means no conversion, and the method returns null without touching any
            // factory.
            var result_ = Djinee.BaseApp_AsType_BaseApp(instance);
            BaseApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                // Factory here is this class's static singleton; it takes the handle and reports
                // through release_ whether this method must release it.
                r_ = Factory.Get(out release_, result_);
                // When release_ is true the returned native reference is dropped at once; when
                // false nothing is released here.
                if (release_)
                    Djinee.BaseApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_CompSiteView()
        {
            bool result_ = Djinee.BaseApp_IsType_CompSiteView(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Same steps as AsType_BaseApp, but the handle goes to CompSiteView's factory and, when
        /// flagged, to the CompSiteView release function. Each AsType_ method pairs the target's
        /// factory with that same target's release function.
        /// </summary>
        public CompSiteView AsType_CompSiteView()
        {
            var result_ = Djinee.BaseApp_AsType_CompSiteView(instance);
            CompSiteView r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = CompSiteView.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.CompSiteView_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_CompSpatialView()
        {
            bool result_ = Djinee.BaseApp_IsType_CompSpatialView(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public CompSpatialView AsType_CompSpatialView()
        {
            var result_ = Djinee.BaseApp_AsType_CompSpatialView(instance);
            CompSpatialView r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = CompSpatialView.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.CompSpatialView_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_CompSelectionContext()
        {
            bool result_ = Djinee.BaseApp_IsType_CompSelectionContext(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public CompSelectionContext AsType_CompSelectionContext()
        {
            var result_ = Djinee.BaseApp_AsType_CompSelectionContext(instance);
            CompSelectionContext r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = CompSelectionContext.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.CompSelectionContext_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_DesignApp()
        {
            bool result_ = Djinee.BaseApp_IsType_DesignApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public DesignApp AsType_DesignApp()
        {
            var result_ = Djinee.BaseApp_AsType_DesignApp(instance);
            DesignApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = DesignApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.DesignApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_EnergyDefinitionApp()
        {
            bool result_ = Djinee.BaseApp_IsType_EnergyDefinitionApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public EnergyDefinitionApp AsType_EnergyDefinitionApp()
        {
            var result_ = Djinee.BaseApp_AsType_EnergyDefinitionApp(instance);
            EnergyDefinitionApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = EnergyDefinitionApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.EnergyDefinitionApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_CompCameraFocus()
        {
            bool result_ = Djinee.BaseApp_IsType_CompCameraFocus(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public CompCameraFocus AsType_CompCameraFocus()
        {
            var result_ = Djinee.BaseApp_AsType_CompCameraFocus(instance);
            CompCameraFocus r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = CompCameraFocus.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.CompCameraFocus_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_InventoryApp()
        {
            bool result_ = Djinee.BaseApp_IsType_InventoryApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public InventoryApp AsType_InventoryApp()
        {
            var result_ = Djinee.BaseApp_AsType_InventoryApp(instance);
            InventoryApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = InventoryApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.InventoryApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_SpotlightApp()
        {
            bool result_ = Djinee.BaseApp_IsType_SpotlightApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public SpotlightApp AsType_SpotlightApp()
        {
            var result_ = Djinee.BaseApp_AsType_SpotlightApp(instance);
            SpotlightApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = SpotlightApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.SpotlightApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_WelcomeApp()
        {
            bool result_ = Djinee.BaseApp_IsType_WelcomeApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public WelcomeApp AsType_WelcomeApp()
        {
            var result_ = Djinee.BaseApp_AsType_WelcomeApp(instance);
            WelcomeApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = WelcomeApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.WelcomeApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_ObjLibApp()
        {
            bool result_ = Djinee.BaseApp_IsType_ObjLibApp(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Last of the conversions; the same null and release rules apply as above.
        /// </summary>
        public ObjLibApp AsType_ObjLibApp()
        {
            var result_ = Djinee.BaseApp_AsType_ObjLibApp(instance);
            ObjLibApp r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = ObjLibApp.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.ObjLibApp_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        #endregion


        #region Factory
        /// <summary>
        /// Holds the single factory once created; Factory reads it without the lock on the fast
        /// path.
        /// </summary>
        private static BaseAppFactory factoryInstance = null;
        /// <summary>
        /// Taken only while creating factoryInstance; the write lock makes creation exclusive.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
/// <summary>
/// Adds only CreateManaged, which builds a BaseApp around a non-zero handle.
/// </summary>
public class BaseAppFactory : DjineeFactory<BaseApp>
{
	internal override BaseApp CreateManaged(IntPtr native)
	{
		// A zero handle fails the assertion before any wrapper is built.
		ILog.Assert(IntPtr.Zero != native);
		return new BaseApp(native);
	}

};

        /// <summary>
        /// Double-checked lazy creation: an existing factory is returned without locking; otherwise
        /// the write lock is taken and factoryInstance is checked again. Example: two threads both
        /// read null on first use; the first creates the factory under the lock, and the second
        /// then finds it set and returns the same object.
        /// </summary>
        public static BaseAppFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new BaseAppFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        #endregion
        #region Attributes
        /// <summary>
        /// Native handle owned by this wrapper; IntPtr.Zero means none or already released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal BaseApp(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle when the collector finalizes the wrapper. The zero check and
        /// reset make a repeated run a no-op.
        /// </summary>
        ~BaseApp()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.BaseApp_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

}
