/*
 * Wraps a native application handle and forwards each call to a Djinee export, passing that handle
 * first. Handles coming back from native code are turned into wrappers through the matching type's
 * Factory.Get(out found, handle); a zero handle becomes null, and when found is true the extra
 * reference is released. Each method calls GC.KeepAlive on this object and on any argument
 * wrappers after the native call, so a finalizer cannot release a handle while native code is
 * still using it. Instances come from the lazily created SpotlightAppFactory, and the finalizer
 * releases the handle once.
 */
using System;

namespace BradaTo.SDK
{
    public class SpotlightApp
    {
        public event ChangedCallback OnProjectChanged
        {
            add
            {
                // ChangedMap turns the delegate into a native handler handle. That handle is
                // appended and then released right away, so this wrapper keeps no reference to it.
                // Removal finds the handle again through ChangedMap.
                IntPtr instanceChangedHandler = ChangedMap.Create(value);
                Djinee.SpotlightApp_OnProjectChanged_Append_DjineeChangedHandler(instance, instanceChangedHandler);
                Djinee.ChangedHandler_Release(instanceChangedHandler);
            }
            remove
            {
                // A zero handle means ChangedMap has no handler for this delegate. In that case
                // removal does nothing and does not fail.
                IntPtr instanceChangedHandler = ChangedMap.TryGetHandler(value);
                if ((IntPtr.Zero != instanceChangedHandler))
                {
                    Djinee.SpotlightApp_OnProjectChanged_Remove_DjineeChangedHandler(instance, instanceChangedHandler);
                }
            }
        }

        /// <summary>
        /// Get the currently active project.
        /// </summary>
        public SpotlightAlgorithmProject GetProject()
        {
            // The result is wrapped through the project factory, so a handle that already has a
            // wrapper yields that wrapper rather than a new one.
            IntPtr instanceAimed = Djinee.SpotlightApp_GetProject(instance);
            SpotlightAlgorithmProject aimed;
            if ((IntPtr.Zero == instanceAimed))
            {
                aimed = null;
            }
            else
            {
                bool found = false;
                // The factory reports whether it reused an existing wrapper for the handle. If so, the
                // wrapper keeps its own reference and the extra one from the native getter is
                // released. If a new wrapper is created, the returned handle is not released
                // here.
                aimed = SpotlightAlgorithmProject.Factory.Get(out found, instanceAimed);
                if (found)
                {
                    Djinee.SpotlightAlgorithmProject_Release(instanceAimed);
                }
            }
            // This call comes after the native call and the wrapping, so this object and its
            // handle stay alive until both are done.
            GC.KeepAlive(this);

            return aimed;
        }

        /// <summary>
        /// Set the current project to be shown.
        /// </summary>
        public void SetProject(SpotlightAlgorithmProject newProject)
        {
            // A null project is passed to native code as IntPtr.Zero; nothing on the managed side
            // checks for it.
            IntPtr instanceNewProject = (null != newProject ? newProject.instance : IntPtr.Zero);
            Djinee.SpotlightApp_SetProject_SpotlightAlgorithmProject(instance, instanceNewProject);
            GC.KeepAlive(this);
            // GC.KeepAlive runs only for a non-null project, which keeps its handle valid until
            // the native call has returned.
            if (null != newProject) GC.KeepAlive(newProject);
        }

        /// <summary>
        /// Return the number of available test scenarios for the current algorithm project given in SetProject().
        /// </summary>
        public int GetNumTestScenarios()
        {
            int val = Djinee.SpotlightApp_GetNumTestScenarios(instance);
            GC.KeepAlive(this);

            return val;
        }

        /// <summary>
        /// Activate the given test scenario.\n-1 means no scenario (normal behaviour).
        /// </summary>
        public void ActivateTestScenario(int scenarioIndex)
        {
            // The index goes to native code unchanged: -1 is not handled here, and no range check
            // is made against GetNumTestScenarios.
            Djinee.SpotlightApp_ActivateTestScenario_IndexT(instance, scenarioIndex);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Remove the object from the application.
        /// </summary>
        public void RemoveObject(DomainObject obj)
        {
            // A null object becomes IntPtr.Zero in the same way as in SetProject.
            IntPtr instanceObj = (null != obj ? obj.instance : IntPtr.Zero);
            Djinee.SpotlightApp_RemoveObject_DomainObject(instance, instanceObj);
            GC.KeepAlive(this);
            if (null != obj) GC.KeepAlive(obj);
        }

        /// <summary>
        /// get the current application color theme
        /// </summary>
        public AppColorTheme GetAppColorTheme()
        {
            int val_ = Djinee.SpotlightApp_GetAppColorTheme(instance);

            // The native int is cast to the enum without validation, so an undefined number still
            // becomes an AppColorTheme value.
            AppColorTheme aimed = (AppColorTheme)val_;
            GC.KeepAlive(this);

            return aimed;
        }

        /// <summary>
        /// Retrieve the viewport or null if none is existing.
        /// </summary>
        public Viewport GetSpatialViewport()
        {
            // This uses the same wrap-or-null pattern as GetProject, with the Viewport factory and
            // Viewport_Release.
            IntPtr instanceAimed = Djinee.SpotlightApp_GetSpatialViewport(instance);
            Viewport aimed;
            if ((IntPtr.Zero == instanceAimed))
            {
                aimed = null;
            }
            else
            {
                bool found = false;
                aimed = Viewport.Factory.Get(out found, instanceAimed);
                if (found)
                {
                    Djinee.Viewport_Release(instanceAimed);
                }
            }
            GC.KeepAlive(this);

            return aimed;
        }

        /// <summary>
        /// Focus an object about which information is known. This may be a visual object or just a domain object.
        /// </summary>
        public void FocusObject(ObjectID objectID)
        {
            // objectID is not null-checked, so a null argument throws when its instance field is
            // read, before any native call.
            IntPtr instanceObjectID = objectID.instance;
            Djinee.SpotlightApp_FocusObject_ObjectID(instance, instanceObjectID);
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
        }

        /// <summary>
        /// Returns the SelectionContext for currently loaded document (or null, if there is no document)
        /// </summary>
        public SelectionContext GetSelectionContext()
        {
            // A zero handle, which the summary describes as the no-document case, returns null.
            IntPtr instanceAimed = Djinee.SpotlightApp_GetSelectionContext(instance);
            SelectionContext aimed;
            if ((IntPtr.Zero == instanceAimed))
            {
                aimed = null;
            }
            else
            {
                bool found = false;
                aimed = SelectionContext.Factory.Get(out found, instanceAimed);
                if (found)
                {
                    Djinee.SelectionContext_Release(instanceAimed);
                }
            }
            GC.KeepAlive(this);

            return aimed;
        }

        /// <summary>
        /// Determine whether the accessible object is of component type BaseApp.
        /// </summary>
        public bool IsType_BaseApp()
        {
            bool val = Djinee.SpotlightApp_IsType_BaseApp(instance);
            GC.KeepAlive(this);

            return val;
        }

        /// <summary>
        /// The handle is converted to the BaseApp view of the same native object. A zero handle
        /// yields null, so callers must check the result even without calling IsType_BaseApp first.
        /// </summary>
        public BaseApp AsType_BaseApp()
        {
            IntPtr instanceResult = Djinee.SpotlightApp_AsType_BaseApp(instance);
            BaseApp result;
            if ((IntPtr.Zero == instanceResult))
            {
                result = null;
            }
            else
            {
                bool found = false;
                // The factory and the release call must match the target type (BaseApp here).
                // Using another type's release function would drop the wrong reference count.
                result = BaseApp.Factory.Get(out found, instanceResult);
                if (found)
                {
                    Djinee.BaseApp_Release(instanceResult);
                }
            }
            GC.KeepAlive(this);

            return result;
        }

        /// <summary>
        /// Determine whether the accessible object is of component type CompSpatialView.
        /// </summary>
        public bool IsType_CompSpatialView()
        {
            bool val = Djinee.SpotlightApp_IsType_CompSpatialView(instance);
            GC.KeepAlive(this);

            return val;
        }

        public CompSpatialView AsType_CompSpatialView()
        {
            IntPtr instanceResult = Djinee.SpotlightApp_AsType_CompSpatialView(instance);
            CompSpatialView result;
            if ((IntPtr.Zero == instanceResult))
            {
                result = null;
            }
            else
            {
                bool found = false;
                // This follows the same pattern as AsType_BaseApp, but uses the CompSpatialView
                // factory and release function.
                result = CompSpatialView.Factory.Get(out found, instanceResult);
                if (found)
                {
                    Djinee.CompSpatialView_Release(instanceResult);
                }
            }
            GC.KeepAlive(this);

            return result;
        }

        /// <summary>
        /// Determine whether the accessible object is of component type CompCameraFocus.
        /// </summary>
        public bool IsType_CompCameraFocus()
        {
            bool val = Djinee.SpotlightApp_IsType_CompCameraFocus(instance);
            GC.KeepAlive(this);

            return val;
        }

        public CompCameraFocus AsType_CompCameraFocus()
        {
            IntPtr instanceResult = Djinee.SpotlightApp_AsType_CompCameraFocus(instance);
            CompCameraFocus result;
            if ((IntPtr.Zero == instanceResult))
            {
                result = null;
            }
            else
            {
                bool found = false;
                // This follows the same pattern, with the CompCameraFocus factory and release
                // function.
                result = CompCameraFocus.Factory.Get(out found, instanceResult);
                if (found)
                {
                    Djinee.CompCameraFocus_Release(instanceResult);
                }
            }
            GC.KeepAlive(this);

            return result;
        }

        /// <summary>
        /// Determine whether the accessible object is of component type CompSelectionContext.
        /// </summary>
        public bool IsType_CompSelectionContext()
        {
            bool val = Djinee.SpotlightApp_IsType_CompSelectionContext(instance);
            GC.KeepAlive(this);

            return val;
        }

        public CompSelectionContext AsType_CompSelectionContext()
        {
            IntPtr instanceResult = Djinee.SpotlightApp_AsType_CompSelectionContext(instance);
            CompSelectionContext result;
            if ((IntPtr.Zero == instanceResult))
            {
                result = null;
            }
            else
            {
                bool found = false;
                // This follows the same pattern, with the CompSelectionContext factory and release
                // function.
                result = CompSelectionContext.Factory.Get(out found, instanceResult);
                if (found)
                {
                    Djinee.CompSelectionContext_Release(instanceResult);
                }
            }
            GC.KeepAlive(this);

            return result;
        }

        public static SpotlightAppFactory Factory
        {
            get
            {
                // The first read is done without the lock. Once the factory exists, later calls
                // return without locking.
                SpotlightAppFactory tmpinstance = factoryInstance;

                if(null == tmpinstance)
                {
                    locker.EnterWriteLock();
                    // The null check is repeated under the write lock, so two threads that both
                    // saw null still create only one factory; the second one reuses the first
                    // one's factory.
                    if(null == factoryInstance)
                    {
                        factoryInstance = new SpotlightAppFactory();
                    }
                    tmpinstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmpinstance;
            }
        }

        /// <summary>
        /// This is the native handle behind the wrapper. It is set once in the constructor and
        /// reset to zero only by the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal SpotlightApp(IntPtr native)
        {
            // Wrappers are built only from non-zero handles, and every caller in this class maps a
            // zero handle to null before reaching here.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The handle is released once, and the field is zeroed afterwards so a second release
        /// cannot occur through this check.
        /// </summary>
        ~SpotlightApp()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.SpotlightApp_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        static SpotlightAppFactory factoryInstance = null;
        /// <summary>
        /// The lock is used only to guard creating the factory, not calls on SpotlightApp
        /// instances.
        /// </summary>
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Acqire a reference to the shared instance.
        /// </summary>
        public class SpotlightAppFactory : DjineeFactory<SpotlightApp>
        {
            /// <summary>
            /// A null project is passed as a zero handle. If native code returns zero, the result
            /// is null; otherwise the handle is wrapped through SpotlightApp.Factory, which is this
            /// same shared factory.
            /// </summary>
            public SpotlightApp Get(SpotlightAlgorithmProject project)
            {
                IntPtr instanceProject = (null != project ? project.instance : IntPtr.Zero);
                IntPtr instanceResult = Djinee.SpotlightApp_Factory_Get_SpotlightAlgorithmProject(instanceProject);
                SpotlightApp result;
                if ((IntPtr.Zero == instanceResult))
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = SpotlightApp.Factory.Get(out found, instanceResult);
                    if (found)
                    {
                        Djinee.SpotlightApp_Release(instanceResult);
                    }
                }
                if (null != project) GC.KeepAlive(project);

                return result;
            }
            /// <summary>
            /// Creates a new wrapper that takes over the given handle; its finalizer later releases
            /// that handle. The assert repeats the constructor's non-zero rule.
            /// </summary>
            override internal SpotlightApp CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SpotlightApp(native);
            }
        }
    }
}
