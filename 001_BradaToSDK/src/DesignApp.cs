/*
 * Exposes a native design application object to managed code through a wrapper that owns one
 * handle and releases it in its finalizer. Wrappers come from DesignAppFactory, a singleton
 * created on first use, whose Get asks the native side for the app of a project and maps the
 * returned handle to a wrapper through the factory lookup. The other methods pass this handle to
 * the native side, turn managed arguments into handles, and turn native results back into wrappers
 * or null. Each method calls GC.KeepAlive so that no wrapper is finalized while its handle is
 * still in use. One event relays project changes through native handlers.
 */
using System;

#pragma warning disable CS0105 // The using directive for '*' appeared previously in this namespace
using BradaTo.SDK;
using System.Threading;


namespace BradaTo.SDK {
public class DesignApp {
////////////////////////////////////////////////////////////////////////////////
/// POINTER MANAGEMENT: public, internal, static, construction, factory
////////////////////////////////////////////////////////////////////////////////

    internal IntPtr instance = IntPtr.Zero;

    /// <summary>
    /// Takes over one native reference, which the finalizer gives back with DesignApp_Release.
    /// </summary>
    internal DesignApp(IntPtr native) {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    ~DesignApp() {
        if (IntPtr.Zero != instance) {
            Djinee.DesignApp_Release(instance);
            instance = IntPtr.Zero;
        }
    }

    /// <summary>
    /// One factory serves all DesignApp wrappers; the Factory property creates it on first use, and
    /// locker guards that creation.
    /// </summary>
    private static DesignAppFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

    public class DesignAppFactory : DjineeFactory<DesignApp> {
        /// <summary>
        /// A null project is passed as a zero handle, and a zero handle coming back yields null
        /// instead of a wrapper; project is kept alive until the native call has returned.
        /// </summary>
        public DesignApp Get(DesignProject project) {
            IntPtr native_project = project?.instance ?? IntPtr.Zero;
            IntPtr native_instance = Djinee.DesignApp_Factory_Get_DesignProject(native_project);
            DesignApp result;
            if (IntPtr.Zero == native_instance) {
                result = null;
            } else {
                bool found = false;
                // Reuses the wrapper cached for this handle; a reused wrapper means the extra
                // native reference can be dropped.
                result = DesignApp.Factory.Get(out found, native_instance);
                if (found) {
                    Djinee.DesignApp_Release(native_instance);
                }
            }
            if (null != project) GC.KeepAlive(project);
            return result;
        }

        /// <summary>
        /// Wraps a non-zero handle in a new DesignApp, which releases that handle in its finalizer.
        /// </summary>
        internal override DesignApp CreateManaged(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            return new DesignApp(native);
        }
    }
    /// <summary>
    /// Subscribers are bridged to native code through ChangedMap. The add accessor creates a native
    /// handler for the delegate and appends it to the app's list. The remove accessor looks up the
    /// handler for the delegate and detaches it.
    /// </summary>
    public event ChangedCallback OnProjectChanged
    {
            add
            {
                IntPtr native = ChangedMap.Create(value);

                Djinee.DesignApp_OnProjectChanged_Append_DjineeChangedHandler(instance, native);

                // The handle from ChangedMap.Create is released right after it is appended, so
                // this accessor keeps no reference of its own.
                Djinee.ChangedHandler_Release(native);

            }
            remove
            {
                IntPtr native = ChangedMap.TryGetHandler(value);

                // When TryGetHandler yields a zero handle, the native call is skipped, so a
                // delegate with no handle leaves the list unchanged.
                if(IntPtr.Zero != native)
                {
                    Djinee.DesignApp_OnProjectChanged_Remove_DjineeChangedHandler(instance, native);

                }

            }
        }

    /// <summary>
    /// Returns null when the native side gives a zero handle; otherwise the wrapper comes from
    /// DesignProject.Factory, with the same found handling as DesignAppFactory.Get.
    /// </summary>
    public DesignProject GetProject() {
        IntPtr native_result = Djinee.DesignApp_GetProject(instance);
        DesignProject result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DesignProject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DesignProject_Release(native_result);
            }
        }
        // KeepAlive after the native call stops the GC from finalizing this wrapper, which would
        // release instance, while the call is still using it.
        GC.KeepAlive(this);
        return result;
    }

    public void SetProject(DesignProject newProject) {
        // A null project is passed as a zero handle; newProject is kept alive through the call.
        IntPtr native_newProject = newProject?.instance ?? IntPtr.Zero;
        Djinee.DesignApp_SetProject_DesignProject(instance, native_newProject);
        GC.KeepAlive(this);
        if (null != newProject) GC.KeepAlive(newProject);
    }

    /// <summary>
    /// CreateAndAddFolder, CreateAndAddVegeationTree, CreateAndAddHedge, CreateAndAddPole and
    /// CreateAndAddIsolator pass only this app's handle and return nothing.
    /// </summary>
    public void CreateAndAddFolder() {
        Djinee.DesignApp_CreateAndAddFolder(instance);
        GC.KeepAlive(this);
    }

    public void CreateAndAddVegeationTree() {
        Djinee.DesignApp_CreateAndAddVegeationTree(instance);
        GC.KeepAlive(this);
    }

    public void CreateAndAddHedge() {
        Djinee.DesignApp_CreateAndAddHedge(instance);
        GC.KeepAlive(this);
    }

    public void RegisterSLCFile(Location slcFile) {
        // slcFile has no null check: its handle is read directly, so a null argument throws
        // NullReferenceException before any native call.
        IntPtr native_slcFile = slcFile.instance;
        Djinee.DesignApp_RegisterSLCFile_Location(instance, native_slcFile);
        GC.KeepAlive(this);
        GC.KeepAlive(slcFile);
    }

    public void CreateAndAddPole() {
        Djinee.DesignApp_CreateAndAddPole(instance);
        GC.KeepAlive(this);
    }

    public void CreateAndAddIsolator() {
        Djinee.DesignApp_CreateAndAddIsolator(instance);
        GC.KeepAlive(this);
    }

    public void AddConductor(Conductor conductor) {
        // A null conductor is passed as a zero handle rather than rejected.
        IntPtr native_conductor = conductor?.instance ?? IntPtr.Zero;
        Djinee.DesignApp_AddConductor_Conductor(instance, native_conductor);
        GC.KeepAlive(this);
        if (null != conductor) GC.KeepAlive(conductor);
    }

    public void RemoveObject(DomainObject aobject) {
        IntPtr native_aobject = aobject?.instance ?? IntPtr.Zero;
        Djinee.DesignApp_RemoveObject_DomainObject(instance, native_aobject);
        GC.KeepAlive(this);
        if (null != aobject) GC.KeepAlive(aobject);
    }

    public EnergyDefinitionApp GetEnergyDefinitionApp() {
        IntPtr native_result = Djinee.DesignApp_GetEnergyDefinitionApp(instance);
        EnergyDefinitionApp result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = EnergyDefinitionApp.Factory.Get(out found, native_result);
            if (found) {
                Djinee.EnergyDefinitionApp_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Either argument may be null, in which case it is passed as a zero handle; both are kept
    /// alive until the native call returns.
    /// </summary>
    public void RegisterObjectAddTree(DomainObject aobject, DomainObject optParent) {
        IntPtr native_aobject = aobject?.instance ?? IntPtr.Zero;
        IntPtr native_optParent = optParent?.instance ?? IntPtr.Zero;
        Djinee.DesignApp_RegisterObjectAddTree_DomainObject_DomainObject(instance, native_aobject, native_optParent);
        GC.KeepAlive(this);
        if (null != aobject) GC.KeepAlive(aobject);
        if (null != optParent) GC.KeepAlive(optParent);
    }

    public AppColorTheme GetAppColorTheme() {
        // The native int is cast straight to AppColorTheme; C# allows enum values that have no
        // named member, so no range check happens here.
        int native_result = Djinee.DesignApp_GetAppColorTheme(instance);
        AppColorTheme result = (AppColorTheme)(native_result);
        GC.KeepAlive(this);
        return result;
    }

    public Viewport GetSiteViewport() {
        // GetSiteViewport and GetSpatialViewport have the same shape and both map through
        // Viewport.Factory; they differ only in the native getter they call.
        IntPtr native_result = Djinee.DesignApp_GetSiteViewport(instance);
        Viewport result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = Viewport.Factory.Get(out found, native_result);
            if (found) {
                Djinee.Viewport_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public Viewport GetSpatialViewport() {
        IntPtr native_result = Djinee.DesignApp_GetSpatialViewport(instance);
        Viewport result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = Viewport.Factory.Get(out found, native_result);
            if (found) {
                Djinee.Viewport_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public SelectionContext GetSelectionContext() {
        IntPtr native_result = Djinee.DesignApp_GetSelectionContext(instance);
        SelectionContext result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = SelectionContext.Factory.Get(out found, native_result);
            if (found) {
                Djinee.SelectionContext_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// The IsType_ methods return the native answer for this handle and touch no wrapper other than
    /// this one.
    /// </summary>
    public bool IsType_BaseApp() {
        bool result = Djinee.DesignApp_IsType_BaseApp(instance);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Returns null when the native side gives a zero handle; otherwise it returns a BaseApp
    /// wrapper from BaseApp.Factory, and the reference from this call is released when the lookup
    /// reports found.
    /// </summary>
    public BaseApp AsType_BaseApp() {
        IntPtr native_result = Djinee.DesignApp_AsType_BaseApp(instance);
        BaseApp result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = BaseApp.Factory.Get(out found, native_result);
            if (found) {
                Djinee.BaseApp_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_CompSiteView() {
        bool result = Djinee.DesignApp_IsType_CompSiteView(instance);
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Each AsType_ method follows the same steps as AsType_BaseApp, with its own factory and its
    /// own release call.
    /// </summary>
    public CompSiteView AsType_CompSiteView() {
        IntPtr native_result = Djinee.DesignApp_AsType_CompSiteView(instance);
        CompSiteView result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = CompSiteView.Factory.Get(out found, native_result);
            if (found) {
                Djinee.CompSiteView_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_CompSpatialView() {
        bool result = Djinee.DesignApp_IsType_CompSpatialView(instance);
        GC.KeepAlive(this);
        return result;
    }
    public CompSpatialView AsType_CompSpatialView() {
        IntPtr native_result = Djinee.DesignApp_AsType_CompSpatialView(instance);
        CompSpatialView result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = CompSpatialView.Factory.Get(out found, native_result);
            if (found) {
                Djinee.CompSpatialView_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public bool IsType_CompSelectionContext() {
        bool result = Djinee.DesignApp_IsType_CompSelectionContext(instance);
        GC.KeepAlive(this);
        return result;
    }
    public CompSelectionContext AsType_CompSelectionContext() {
        IntPtr native_result = Djinee.DesignApp_AsType_CompSelectionContext(instance);
        CompSelectionContext result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = CompSelectionContext.Factory.Get(out found, native_result);
            if (found) {
                Djinee.CompSelectionContext_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The unlocked read skips the lock once the factory exists. The second check inside the write
    /// lock stops two racing first callers from each making a factory.
    /// </summary>
    public static DesignAppFactory Factory {
        get {
            DesignAppFactory instance = DesignApp.factoryInstance;
            if (null == instance) {
                locker.EnterWriteLock();
                if (null == DesignApp.factoryInstance) {
                    DesignApp.factoryInstance = new DesignAppFactory();
                }
                instance = DesignApp.factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        }
    }
} // public class DesignApp
} // namespace BradaTo.SDK
#pragma warning restore CS0105
