/*
 * Wraps a native profile-view object held as a handle, exposing its viewport and six
 * IsType_/AsType_ pairs that ask the native side whether the object is of another type and return
 * it as that type. Every method passes instance to a Djinee call and then calls
 * GC.KeepAlive(this), so the finalizer cannot release the handle while the native call still uses
 * it. A returned native handle becomes a wrapper through that type's Factory, which reports
 * through found whether a wrapper already existed. The internal constructor is reached through the
 * nested factory's CreateManaged, and the finalizer releases the handle once.
 */
using System;

namespace BradaTo.SDK
{
    public class CompProfileView
    {
        /// <summary>
        /// A zero handle from the native call gives null. Otherwise the Viewport factory maps the
        /// handle to a wrapper. When found is true, a wrapper for that handle already existed and
        /// holds its own reference, so the reference returned by this call is released. When found
        /// is false, the handle is left unreleased for the new wrapper to hold.
        /// </summary>
        public Viewport GetProfileViewport()
        {
            var ret_native = Djinee.CompProfileView_GetProfileViewport(instance);
            Viewport ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = Viewport.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.Viewport_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Asks the native object whether it is a CompSelectionContext and returns the answer
        /// unchanged; the other IsType_ methods below do the same for their types.
        /// </summary>
        public bool IsType_CompSelectionContext()
        {
            var ret = Djinee.CompProfileView_IsType_CompSelectionContext(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same null and found handling as GetProfileViewport, using the CompSelectionContext
        /// factory and its release call.
        /// </summary>
        public CompSelectionContext AsType_CompSelectionContext()
        {
            var ret_native = Djinee.CompProfileView_AsType_CompSelectionContext(instance);
            CompSelectionContext ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = CompSelectionContext.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.CompSelectionContext_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompProfileView()
        {
            var ret = Djinee.CompProfileView_IsType_CompProfileView(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Gets a CompProfileView for the same native object through this class's own factory, so
        /// the result can be an already known wrapper or a new one, as the factory decides.
        /// </summary>
        public CompProfileView AsType_CompProfileView()
        {
            var ret_native = Djinee.CompProfileView_AsType_CompProfileView(instance);
            CompProfileView ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = CompProfileView.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.CompProfileView_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_CompSpatialView()
        {
            var ret = Djinee.CompProfileView_IsType_CompSpatialView(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Each AsType_ method releases through the Djinee release call that matches its own result
        /// type, never CompProfileView_Release, because the returned handle is of that other type.
        /// </summary>
        public CompSpatialView AsType_CompSpatialView()
        {
            var ret_native = Djinee.CompProfileView_AsType_CompSpatialView(instance);
            CompSpatialView ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = CompSpatialView.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.CompSpatialView_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_PylonDefinitionsAppPart()
        {
            var ret = Djinee.CompProfileView_IsType_PylonDefinitionsAppPart(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public PylonDefinitionsAppPart AsType_PylonDefinitionsAppPart()
        {
            var ret_native = Djinee.CompProfileView_AsType_PylonDefinitionsAppPart(instance);
            PylonDefinitionsAppPart ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = PylonDefinitionsAppPart.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.PylonDefinitionsAppPart_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_ConductorDefinitionAppPart()
        {
            var ret = Djinee.CompProfileView_IsType_ConductorDefinitionAppPart(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public ConductorDefinitionAppPart AsType_ConductorDefinitionAppPart()
        {
            var ret_native = Djinee.CompProfileView_AsType_ConductorDefinitionAppPart(instance);
            ConductorDefinitionAppPart ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = ConductorDefinitionAppPart.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.ConductorDefinitionAppPart_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsType_IsolatorDefinitionsAppPart()
        {
            var ret = Djinee.CompProfileView_IsType_IsolatorDefinitionsAppPart(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public IsolatorDefinitionsAppPart AsType_IsolatorDefinitionsAppPart()
        {
            var ret_native = Djinee.CompProfileView_AsType_IsolatorDefinitionsAppPart(instance);
            IsolatorDefinitionsAppPart ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = IsolatorDefinitionsAppPart.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.IsolatorDefinitionsAppPart_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }


        /// <summary>
        /// Gives DjineeFactory the one thing it needs for this type: CreateManaged wraps a non-zero
        /// handle in a new CompProfileView. Get, used by the methods above, is inherited from
        /// DjineeFactory.
        /// </summary>
        public class CompProfileViewFactory : DjineeFactory<CompProfileView>
        {

            internal override CompProfileView CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CompProfileView(native);
            }
        }

        /// <summary>
        /// The factory is created lazily on first use. The unlocked first read lets later calls
        /// skip the lock. The second check under the write lock keeps two threads that race on
        /// first use from each creating a factory.
        /// </summary>
        public static CompProfileViewFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new CompProfileViewFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        /// <summary>
        /// Native handle held by this wrapper; zero means there is no handle, and the finalizer
        /// then skips the release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Stores the non-zero handle as is; its matching release happens in the finalizer.
        /// </summary>
        internal CompProfileView(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the handle only if it is non-zero and then zeroes the field, so a repeated run
        /// does not release it a second time.
        /// </summary>
        ~CompProfileView()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CompProfileView_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static CompProfileViewFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
