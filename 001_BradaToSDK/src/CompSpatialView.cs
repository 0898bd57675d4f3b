/*
 * Gives managed code access to a native spatial-view object through its handle, forwarding each
 * call to a matching Djinee function. GetSpatialViewport and every AsType_ method share the same
 * steps: call native code with instance, turn a zero result into null, otherwise obtain a wrapper
 * from the target type's Factory, release the returned reference if that factory sets callRelease,
 * and hold this alive until native code has returned. The IsType_ methods return the native
 * boolean unchanged. Wrappers of this class come from the lazily created CompSpatialViewFactory
 * and give their handle back to native code in the finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	//! Access to the spatial view.
	///
	/// \dll{BradaTo.base,BradaTo.base.x64}
	/// \sa
	///		 BradaTo::API_CompView,
	/// 	 BradaTo::API_Viewport
	public class CompSpatialView
	{
		//! Getter for the viewport.
		/// \n
		/// \copydoctext BradaTo::API_CompView::GetViewport()
		/// \see BradaTo::API_Viewport
		public Viewport GetSpatialViewport()
		{
			// Only the raw handle reaches native code, so nothing else keeps this object reachable
			// during the call; the KeepAlive below covers that.
			IntPtr val = Djinee.CompSpatialView_GetSpatialViewport(this.instance);
			bool callRelease = false;
			// Worked case: a zero result gives ret = null, callRelease keeps its false default,
			// and no release call follows; a non-zero result is wrapped by Viewport.Factory, which
			// may set callRelease to true.
			Viewport ret = (Viewport)(IntPtr.Zero == val? null : Viewport.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.Viewport_Release(val);
			// Placed after the last use of instance so the finalizer cannot release the handle
			// before native code returns.
			GC.KeepAlive(this);
			return ret;
		}

		//! Cast this instance to the given type
		/// \n
		/// \copydoctext BradaTo::AppComponent::IsType_BaseApp()
		public bool IsType_BaseApp()
		{
			// No handle is returned here, so nothing needs wrapping or releasing.
			bool ret = Djinee.CompSpatialView_IsType_BaseApp(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_BaseApp()
		public BaseApp AsType_BaseApp()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_BaseApp(this.instance);
			bool callRelease = false;
			// callRelease is only assigned when the factory is actually called, which is why it
			// starts as false.
			BaseApp ret = (BaseApp)(IntPtr.Zero == val? null : BaseApp.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.BaseApp_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_CompSiteView()
		public bool IsType_CompSiteView()
		{
			bool ret = Djinee.CompSpatialView_IsType_CompSiteView(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_CompSiteView()
		public CompSiteView AsType_CompSiteView()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_CompSiteView(this.instance);
			bool callRelease = false;
			// Wraps with CompSiteView.Factory and releases with CompSiteView_Release; the cast
			// type, its factory and its release function must all name the same type.
			CompSiteView ret = (CompSiteView)(IntPtr.Zero == val? null : CompSiteView.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.CompSiteView_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_CompSpatialView()
		public bool IsType_CompSpatialView()
		{
			bool ret = Djinee.CompSpatialView_IsType_CompSpatialView(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_CompSpatialView()
		public CompSpatialView AsType_CompSpatialView()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_CompSpatialView(this.instance);
			bool callRelease = false;
			// Casting to this class's own type still goes through native code rather than
			// returning this; the wrapper comes from the shared CompSpatialView.Factory.
			CompSpatialView ret = (CompSpatialView)(IntPtr.Zero == val? null : CompSpatialView.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.CompSpatialView_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_CompSelectionContext()
		public bool IsType_CompSelectionContext()
		{
			bool ret = Djinee.CompSpatialView_IsType_CompSelectionContext(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_CompSelectionContext()
		public CompSelectionContext AsType_CompSelectionContext()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_CompSelectionContext(this.instance);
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
			bool ret = Djinee.CompSpatialView_IsType_DesignApp(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_DesignApp()
		public DesignApp AsType_DesignApp()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_DesignApp(this.instance);
			bool callRelease = false;
			DesignApp ret = (DesignApp)(IntPtr.Zero == val? null : DesignApp.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.DesignApp_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_CompProfileView()
		public bool IsType_CompProfileView()
		{
			// From here on the casts reach types CompSiteView does not offer: CompProfileView, the
			// two definitions app parts, CompCameraFocus, InventoryApp and SpotlightApp, each with
			// the same pattern.
			bool ret = Djinee.CompSpatialView_IsType_CompProfileView(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_CompProfileView()
		public CompProfileView AsType_CompProfileView()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_CompProfileView(this.instance);
			bool callRelease = false;
			CompProfileView ret = (CompProfileView)(IntPtr.Zero == val? null : CompProfileView.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.CompProfileView_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_PylonDefinitionsAppPart()
		public bool IsType_PylonDefinitionsAppPart()
		{
			bool ret = Djinee.CompSpatialView_IsType_PylonDefinitionsAppPart(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_PylonDefinitionsAppPart()
		public PylonDefinitionsAppPart AsType_PylonDefinitionsAppPart()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_PylonDefinitionsAppPart(this.instance);
			bool callRelease = false;
			// PylonDefinitionsAppPart pairs its own factory with PylonDefinitionsAppPart_Release,
			// as every type in this list does.
			PylonDefinitionsAppPart ret = (PylonDefinitionsAppPart)(IntPtr.Zero == val? null : PylonDefinitionsAppPart.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.PylonDefinitionsAppPart_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_IsolatorDefinitionsAppPart()
		public bool IsType_IsolatorDefinitionsAppPart()
		{
			bool ret = Djinee.CompSpatialView_IsType_IsolatorDefinitionsAppPart(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_IsolatorDefinitionsAppPart()
		public IsolatorDefinitionsAppPart AsType_IsolatorDefinitionsAppPart()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_IsolatorDefinitionsAppPart(this.instance);
			bool callRelease = false;
			IsolatorDefinitionsAppPart ret = (IsolatorDefinitionsAppPart)(IntPtr.Zero == val? null : IsolatorDefinitionsAppPart.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.IsolatorDefinitionsAppPart_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_CompCameraFocus()
		public bool IsType_CompCameraFocus()
		{
			bool ret = Djinee.CompSpatialView_IsType_CompCameraFocus(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_CompCameraFocus()
		public CompCameraFocus AsType_CompCameraFocus()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_CompCameraFocus(this.instance);
			bool callRelease = false;
			CompCameraFocus ret = (CompCameraFocus)(IntPtr.Zero == val? null : CompCameraFocus.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.CompCameraFocus_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_InventoryApp()
		public bool IsType_InventoryApp()
		{
			bool ret = Djinee.CompSpatialView_IsType_InventoryApp(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_InventoryApp()
		public InventoryApp AsType_InventoryApp()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_InventoryApp(this.instance);
			bool callRelease = false;
			InventoryApp ret = (InventoryApp)(IntPtr.Zero == val? null : InventoryApp.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.InventoryApp_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::IsType_SpotlightApp()
		public bool IsType_SpotlightApp()
		{
			bool ret = Djinee.CompSpatialView_IsType_SpotlightApp(this.instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// \copydoctext BradaTo::AppComponent::AsType_SpotlightApp()
		public SpotlightApp AsType_SpotlightApp()
		{
			IntPtr val = Djinee.CompSpatialView_AsType_SpotlightApp(this.instance);
			bool callRelease = false;
			// Like the other casts, a null result is the only sign that native code returned no
			// handle.
			SpotlightApp ret = (SpotlightApp)(IntPtr.Zero == val? null : SpotlightApp.Factory.Get(out callRelease, val));
			if (callRelease)
				Djinee.SpotlightApp_Release(val);
			GC.KeepAlive(this);
			return ret;
		}

		//!
		//! The factory singleton.
		//!
		public static CompSpatialViewFactory Factory
		{
			get
			{
				// A local copy is checked first, so once the factory is set it is returned without
				// touching the lock.
				CompSpatialViewFactory value = factoryInstance;
				if (value == null)
				{
					locker.EnterWriteLock();
					// Second check under the write lock: a thread that waited while another
					// created the factory finds it set and reuses it, so at most one
					// CompSpatialViewFactory is built.
					if (factoryInstance == null)
						factoryInstance = new CompSpatialViewFactory();
					value = factoryInstance;
					// The lock is released after value is taken, and the getter returns that local
					// copy rather than rereading the field.
					locker.ExitWriteLock();
				}
				return value;
			}
		}

		//! The type decoupling pointer
		internal IntPtr instance = IntPtr.Zero;
		internal CompSpatialView(IntPtr native)
		{
			// Asserts a non-zero handle, since the methods above pass instance to native code
			// unchecked.
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		~CompSpatialView()
		{
			// Skips the release when no handle is held.
			if (IntPtr.Zero == this.instance)
				return;
			// Releases the reference this wrapper holds, using the release function for this exact
			// type.
			Djinee.CompSpatialView_Release(this.instance);
			this.instance = IntPtr.Zero;
		}

		/// <summary>
		/// Adds no Get overload of its own; wrappers are only made from native pointers handed to
		/// CreateManaged.
		/// </summary>
		public class CompSpatialViewFactory : DjineeFactory<CompSpatialView>
		{
			internal override CompSpatialView CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CompSpatialView(native);
			}
		}
		private static CompSpatialViewFactory factoryInstance = null;
		/// <summary>
		/// One lock per class, not shared with other wrappers; it only guards the creation of
		/// factoryInstance.
		/// </summary>
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	}
}
