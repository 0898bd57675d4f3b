/*
 * Wraps a native site-view handle held in instance and forwards each call to a matching Djinee
 * function. GetSiteViewport and every AsType_ method follow one path: call native code, map a zero
 * pointer to null, otherwise ask the target type's static Factory for a wrapper, release the fresh
 * reference if that factory sets callRelease, then keep this alive until the call is done. IsType_
 * methods only forward a boolean. Wrappers of this class come from the lazily built
 * CompSiteViewFactory, and the finalizer gives the handle back to native code.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	//! Access to the site view.
	///
  /// \dll{BradaTo.base,BradaTo.base.x64}
  /// \sa
	///   BradaTo::BaseApp,
	///   BradaTo::CompSelectionContext,
	///   BradaTo::CompSpatialView,
	///   BradaTo::DesignApp
  public class CompSiteView
  {
    //! Getter for the viewport.
    /// \n
    /// \copydoctext BradaTo::API_CompView::GetViewport()
		public Viewport GetSiteViewport()
    {
      IntPtr val = Djinee.CompSiteView_GetSiteViewport(this.instance);
      bool callRelease = false;
      // A zero pointer short-circuits to null and Viewport.Factory is never asked; any other
      // pointer goes to the factory, which reports through callRelease whether this call's
      // reference must be released here.
      Viewport ret = (Viewport)(IntPtr.Zero == val? null : Viewport.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.Viewport_Release(val);
      // Without this, the collector could finalize this wrapper once instance has been read, and
      // the finalizer's release could run while native code still uses the handle.
      GC.KeepAlive(this);
      return ret;
    }

    //! Cast this instance to the given type
    /// \n
    /// \copydoctext BradaTo::AppComponent::IsType_BaseApp()
		public bool IsType_BaseApp()
    {
      // Only a boolean comes back, so there is no factory or release step.
      bool ret = Djinee.CompSiteView_IsType_BaseApp(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::AsType_BaseApp()
		public BaseApp AsType_BaseApp()
    {
      IntPtr val = Djinee.CompSiteView_AsType_BaseApp(this.instance);
      bool callRelease = false;
      // Each AsType_ method pairs its own type's factory with that type's release function; adding
      // one means keeping the two matched.
      BaseApp ret = (BaseApp)(IntPtr.Zero == val? null : BaseApp.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.BaseApp_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::IsType_CompSiteView()
		public bool IsType_CompSiteView()
    {
      bool ret = Djinee.CompSiteView_IsType_CompSiteView(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::AsType_CompSiteView()
		public CompSiteView AsType_CompSiteView()
    {
      IntPtr val = Djinee.CompSiteView_AsType_CompSiteView(this.instance);
      bool callRelease = false;
      // The unqualified Factory here is this class's own singleton.
      CompSiteView ret = (CompSiteView)(IntPtr.Zero == val? null : Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.CompSiteView_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::IsType_CompSpatialView()
		public bool IsType_CompSpatialView()
    {
      bool ret = Djinee.CompSiteView_IsType_CompSpatialView(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::AsType_CompSpatialView()
		public CompSpatialView AsType_CompSpatialView()
    {
      IntPtr val = Djinee.CompSiteView_AsType_CompSpatialView(this.instance);
      bool callRelease = false;
      CompSpatialView ret = (CompSpatialView)(IntPtr.Zero == val? null : CompSpatialView.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.CompSpatialView_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::IsType_CompSelectionContext()
		public bool IsType_CompSelectionContext()
    {
      bool ret = Djinee.CompSiteView_IsType_CompSelectionContext(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::AsType_CompSelectionContext()
		public CompSelectionContext AsType_CompSelectionContext()
    {
      IntPtr val = Djinee.CompSiteView_AsType_CompSelectionContext(this.instance);
      bool callRelease = false;
      CompSelectionContext ret = (CompSelectionContext)(IntPtr.Zero == val? null : CompSelectionContext.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.CompSelectionContext_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::IsType_DesignApp()
		public bool IsType_DesignApp()
    {
      bool ret = Djinee.CompSiteView_IsType_DesignApp(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    /// \copydoctext BradaTo::AppComponent::AsType_DesignApp()
		public DesignApp AsType_DesignApp()
    {
      IntPtr val = Djinee.CompSiteView_AsType_DesignApp(this.instance);
      bool callRelease = false;
      DesignApp ret = (DesignApp)(IntPtr.Zero == val? null : DesignApp.Factory.Get(out callRelease, val));
      if (callRelease)
        Djinee.DesignApp_Release(val);
      GC.KeepAlive(this);
      return ret;
    }

    //!
    //! The factory singleton.
    //!
    public static CompSiteViewFactory Factory
    {
      get
      {
        // The field is read without the lock, so once the factory exists the getter never locks.
        CompSiteViewFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Rechecked under the lock: two threads that both saw null enter in turn, and only the
          // first creates the factory, so all callers share one instance.
          if (factoryInstance == null)
            factoryInstance = new CompSiteViewFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal CompSiteView(IntPtr native)
    {
			// Every method passes instance to native code unchecked, so a zero handle is asserted
			// against here.
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~CompSiteView()
    {
      // A zero handle means nothing is held, so the release is skipped.
      if (IntPtr.Zero == this.instance)
        return;
      Djinee.CompSiteView_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class CompSiteViewFactory : DjineeFactory<CompSiteView>
    {
      /// <summary>
      /// Builds a wrapper around a native pointer by calling the internal constructor, which other
      /// assemblies cannot reach.
      /// </summary>
      internal override CompSiteView CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new CompSiteView(native);
      }
    }
    private static CompSiteViewFactory factoryInstance = null;
    /// <summary>
    /// Static, one per class, used only in write mode by the Factory getter.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
