/*
 * Wraps a native selection-context component pointer, exposing its selection context and
 * conversions to twelve related app, view and app-part types. Each method passes the stored
 * pointer to a Djinee native function and then calls GC.KeepAlive on this, so the finalizer cannot
 * release the pointer mid-call. Every native pointer that comes back becomes null when zero;
 * otherwise it is wrapped by that type's shared Factory, and it is released immediately when the
 * factory reports a recycled wrapper. The factory for this class is created lazily under a static
 * lock, and the finalizer releases the held pointer once.
 */
using System;

namespace BradaTo
{
namespace SDK
{
    /// <summary>
    /// Holds one native pointer in instance from construction until finalization. None of its
    /// methods change which pointer it holds.
    /// </summary>
    public class CompSelectionContext
    {
        // NOTE: This class is meant to wrap the following C++ header: CompSelectionContext.h
        //Function:SelectionContext GetSelectionContext()
        public SelectionContext GetSelectionContext()
        {
            // Requests the selection context from the native component. A zero result is possible
            // and is handled below.
            var tmp_ret = Djinee.CompSelectionContext_GetSelectionContext(instance);
            SelectionContext ret_val_ret;
            if (IntPtr.Zero == tmp_ret)
            {
                // A zero pointer maps to null, so callers must test the result rather than assume
                // a context exists.
                ret_val_ret = null;
            }
            else
            {
                var ret_val_was_recycled = false;
                // Factory.Get reports through ret_val_was_recycled whether it handed back an
                // existing wrapper. In that case the pointer from this call is released on the
                // next line; otherwise it stays with the new wrapper.
                ret_val_ret = SelectionContext.Factory.Get(out ret_val_was_recycled, tmp_ret);
                if (ret_val_was_recycled) { Djinee.SelectionContext_Release(tmp_ret); }
            }
            // Keeps this wrapper alive past the native call. Without it, the object could be
            // finalized and instance released while the call is still running.
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        // NOTE: The following functions are for determining the true typeand getting a blessed type to operate on.
        public bool IsType_BaseApp()
        {
            // IsType_ and AsType_ are separate native calls. Code that only needs the converted
            // object can call AsType_ directly and test for null, instead of calling both.
            var tmp_ret = Djinee.CompSelectionContext_IsType_BaseApp(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public BaseApp AsType_BaseApp()
        {
            // Every AsType_ method here uses the same steps: a native call for the target type,
            // null for a zero pointer, otherwise the target type's factory, and release of the
            // pointer on recycle.
            var native = Djinee.CompSelectionContext_AsType_BaseApp(instance);
            BaseApp managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = BaseApp.Factory.Get(out recycled, native);
                if (recycled)
                {
                    // Releases only the pointer obtained by this call. The recycled BaseApp
                    // wrapper returned to the caller is left untouched.
                    Djinee.BaseApp_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompSiteView()
        {
            // Like every IsType_ method in this class, it passes back the native boolean unchanged
            // and has no managed fallback.
            var tmp_ret = Djinee.CompSelectionContext_IsType_CompSiteView(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompSiteView AsType_CompSiteView()
        {
            // A zero pointer from the native side yields null rather than an exception.
            var native = Djinee.CompSelectionContext_AsType_CompSiteView(instance);
            CompSiteView managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompSiteView.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.CompSiteView_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompSpatialView()
        {
            // The answer for CompSpatialView is independent of the CompSiteView check above; each
            // type is queried separately.
            var tmp_ret = Djinee.CompSelectionContext_IsType_CompSpatialView(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompSpatialView AsType_CompSpatialView()
        {
            var native = Djinee.CompSelectionContext_AsType_CompSpatialView(instance);
            CompSpatialView managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompSpatialView.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.CompSpatialView_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompSelectionContext()
        {
            // Asks whether the component is of this class's own type, through the same native path
            // as the other checks.
            var tmp_ret = Djinee.CompSelectionContext_IsType_CompSelectionContext(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompSelectionContext AsType_CompSelectionContext()
        {
            // Converting to the class's own type still goes through a native call and
            // CompSelectionContext.Factory, not a cast of this.
            var native = Djinee.CompSelectionContext_AsType_CompSelectionContext(instance);
            CompSelectionContext managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompSelectionContext.Factory.Get(out recycled, native);
                if (recycled)
                {
                    // The recycled wrapper is returned, so the pointer fetched here is released to
                    // leave one pointer per wrapper.
                    Djinee.CompSelectionContext_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_DesignApp()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_DesignApp(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public DesignApp AsType_DesignApp()
        {
            var native = Djinee.CompSelectionContext_AsType_DesignApp(instance);
            DesignApp managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = DesignApp.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.DesignApp_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompProfileView()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_CompProfileView(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompProfileView AsType_CompProfileView()
        {
            var native = Djinee.CompSelectionContext_AsType_CompProfileView(instance);
            CompProfileView managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompProfileView.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.CompProfileView_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_PylonDefinitionsAppPart()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_PylonDefinitionsAppPart(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public PylonDefinitionsAppPart AsType_PylonDefinitionsAppPart()
        {
            // App-part conversions follow the same null and recycle rules as the app and view
            // conversions above.
            var native = Djinee.CompSelectionContext_AsType_PylonDefinitionsAppPart(instance);
            PylonDefinitionsAppPart managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = PylonDefinitionsAppPart.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.PylonDefinitionsAppPart_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_ConductorDefinitionAppPart()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_ConductorDefinitionAppPart(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public ConductorDefinitionAppPart AsType_ConductorDefinitionAppPart()
        {
            var native = Djinee.CompSelectionContext_AsType_ConductorDefinitionAppPart(instance);
            ConductorDefinitionAppPart managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = ConductorDefinitionAppPart.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.ConductorDefinitionAppPart_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_IsolatorDefinitionsAppPart()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_IsolatorDefinitionsAppPart(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public IsolatorDefinitionsAppPart AsType_IsolatorDefinitionsAppPart()
        {
            var native = Djinee.CompSelectionContext_AsType_IsolatorDefinitionsAppPart(instance);
            IsolatorDefinitionsAppPart managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = IsolatorDefinitionsAppPart.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.IsolatorDefinitionsAppPart_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompCameraFocus()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_CompCameraFocus(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompCameraFocus AsType_CompCameraFocus()
        {
            var native = Djinee.CompSelectionContext_AsType_CompCameraFocus(instance);
            CompCameraFocus managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompCameraFocus.Factory.Get(out recycled, native);
                if (recycled)
                {
                    // Release happens only when the factory reused a wrapper. A freshly built
                    // CompCameraFocus keeps the pointer.
                    Djinee.CompCameraFocus_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_InventoryApp()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_InventoryApp(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public InventoryApp AsType_InventoryApp()
        {
            var native = Djinee.CompSelectionContext_AsType_InventoryApp(instance);
            InventoryApp managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = InventoryApp.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.InventoryApp_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_SpotlightApp()
        {
            var tmp_ret = Djinee.CompSelectionContext_IsType_SpotlightApp(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public SpotlightApp AsType_SpotlightApp()
        {
            var native = Djinee.CompSelectionContext_AsType_SpotlightApp(instance);
            SpotlightApp managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = SpotlightApp.Factory.Get(out recycled, native);
                if (recycled)
                {
                    // This is the last conversion in the class. Its release call is
                    // SpotlightApp_Release, matching the type that was wrapped.
                    Djinee.SpotlightApp_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        /// <summary>
        /// Lazily creates the single CompSelectionContextFactory. The unlocked read of
        /// factoryInstance lets every call after the first skip the lock.
        /// </summary>
        public static CompSelectionContextFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock ();
                    if (factoryInstance == null)
                    {
                        // The second null test under the write lock stops two threads that both
                        // saw null from each creating a factory.
                        factoryInstance = new CompSelectionContextFactory ();
                    }
                    instance = factoryInstance;
                    // The lock is held only while the factory is created. Once factoryInstance is
                    // set, later calls never enter it.
                    locker.ExitWriteLock ();
                }
                return instance;
            }
        }

        /// <summary>
        /// Runs when the wrapper is collected and releases the native pointer it still holds.
        /// </summary>
        ~CompSelectionContext()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CompSelectionContext_Release(instance);
                // Zeroing the field makes any second run of this block skip the release.
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Tells DjineeFactory&lt;CompSelectionContext&gt; how to build a wrapper around a native
        /// pointer.
        /// </summary>
        public class CompSelectionContextFactory : DjineeFactory<CompSelectionContext>
        {
            internal override CompSelectionContext CreateManaged(IntPtr native)
            {
                // Reports a zero pointer through ILog.Assert. The AsType_CompSelectionContext path
                // has already filtered zero out before this point.
                ILog.Assert(IntPtr.Zero != native);
                return new CompSelectionContext(native);
            }
        }

        /// <summary>
        /// Native pointer used by every Djinee call in this class. It is IntPtr.Zero only after
        /// finalization.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero; // Api end pointer.

        /// <summary>
        /// Internal constructor: code outside the assembly gets wrappers through the factory. It
        /// asserts that the pointer is non-zero.
        /// </summary>
        internal CompSelectionContext(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }

        /// <summary>
        /// Starts as null and is set once by the Factory getter.
        /// </summary>
        private static CompSelectionContextFactory factoryInstance = null;
        /// <summary>
        /// One lock for the whole class, used only in write mode by the Factory getter.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker =
            new System.Threading.ReaderWriterLockSlim();
        
    }
}
}
