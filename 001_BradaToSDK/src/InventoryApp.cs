using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace BradaTo.SDK
{
/// <summary>
/// This class offers an interface to view and modify inventory projects.
/// </summary>
public class InventoryApp
{
	// Event Handler:: OnProjectChanged ----------------------------------------
	/// <summary>
	/// Called when the project changes.
	/// </summary>
	public event ChangedCallback OnProjectChanged
	{
		add
		{
			// The handle from Create is released at once after the append; this wrapper does not
			// keep it.
			var closure = ChangedMap.Create(value);
			Djinee.InventoryApp_OnProjectChanged_Append_DjineeChangedHandler(instance, closure);
			Djinee.ChangedHandler_Release(closure);
		}

		remove
		{
			// A delegate not found in ChangedMap yields zero and the removal is skipped.
			var closure = ChangedMap.TryGetHandler(value);
			if (IntPtr.Zero != closure)
			{
				Djinee.InventoryApp_OnProjectChanged_Remove_DjineeChangedHandler(instance, closure);
			}
		}
	}

	/// <summary>
	/// Retrieves the current project that is open.
	/// </summary>
	/// <returns>The inventory project that is currently open.</returns>
	public InventoryProject GetProject()
	{
		// A zero handle, meaning no inventory project is open, is returned as null. The handle is
		// released only when a new wrapper was built.
		var result_ = Djinee.InventoryApp_GetProject(instance);
		InventoryProject managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = InventoryProject.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.InventoryProject_Release(result_);
			}
		}
		// Keeps this wrapper reachable so the finalizer cannot release instance during the native
		// call.
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Sets the current project that is open.
	/// </summary>
	/// <param name="newProject">Project to be opened.</param>
	public void SetProject(InventoryProject newProject)
	{
		// A null project is forwarded as a zero handle; what that does is decided natively.
		var param0_ = (newProject != null) ? newProject.instance : IntPtr.Zero;
		Djinee.InventoryApp_SetProject_InventoryProject(instance, param0_);
		GC.KeepAlive(this);
		// The new project is kept alive until after the native call, since only its handle crossed
		// over.
		if (newProject != null)
		{
			GC.KeepAlive(newProject);
		}
	}

	/// <summary>
	/// Adds a new cloud to the project.
	/// </summary>
	public void AddNewCloud()
	{
		// Nothing is returned, so the new cloud has to be found afterwards through the project.
		Djinee.InventoryApp_AddNewCloud(instance);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// This creates a new polygonal chain object.
	/// </summary>
	public void AddPolygonalChain()
	{
		Djinee.InventoryApp_AddPolygonalChain(instance);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Adds new points to the given cloud.
	/// </summary>
	/// <param name="cloud">The cloud to which the points are added.</param>
	/// <param name="files">The files which has the data that will be loaded up.</param>
	public void AddResouresToCloud(Cloud cloud, Array_Location files)
	{
		// The cloud may be null and is then sent as a zero handle, but files is dereferenced
		// directly, so a null files array throws before the native call.
		var param0_ = (cloud != null) ? cloud.instance : IntPtr.Zero;
		var param1_ = files.instance;
		Djinee.InventoryApp_AddResouresToCloud_Cloud_Array_Location(instance, param0_, param1_);
		GC.KeepAlive(this);
		if (cloud != null)
		{
			GC.KeepAlive(cloud);
		}
		// The files array must stay alive until the native call has finished reading its handle.
		GC.KeepAlive(files);
	}

	/// <summary>
	/// Sets the camera to focus on the given cloud.
	/// </summary>
	/// <param name="cloud">The cloud used to determine the focus of how the camera will be adjusted.</param>
	public void AddCloudViewInFieldOfVision(Cloud cloud)
	{
		// A null cloud goes to native code as a zero handle; there is no managed check.
		var param0_ = (cloud != null) ? cloud.instance : IntPtr.Zero;
		Djinee.InventoryApp_AddCloudViewInFieldOfVision_Cloud(instance, param0_);
		GC.KeepAlive(this);
		if (cloud != null)
		{
			GC.KeepAlive(cloud);
		}
	}

	/// <summary>
	/// Adds an overview view of the given cloud.
	/// </summary>
	/// <param name="cloud">The cloud that is to be used as a basis for the overview.</param>
	public void AddOverviewCloudView(Cloud cloud)
	{
		// A null cloud is forwarded as a zero handle, as in the other camera methods.
		var param0_ = (cloud != null) ? cloud.instance : IntPtr.Zero;
		Djinee.InventoryApp_AddOverviewCloudView_Cloud(instance, param0_);
		GC.KeepAlive(this);
		if (cloud != null)
		{
			GC.KeepAlive(cloud);
		}
	}

	/// <summary>
	/// Adds a view of the cloud around its approximate center of mass.
	/// </summary>
	/// <param name="cloud">The cloud that is to be used as a basis for the adjustment.</param>
	public void AddCloudViewAroundKindaCenterOfMass(Cloud cloud)
	{
		// A null cloud is forwarded as a zero handle; the cloud is kept alive only when it was
		// given.
		var param0_ = (cloud != null) ? cloud.instance : IntPtr.Zero;
		Djinee.InventoryApp_AddCloudViewAroundKindaCenterOfMass_Cloud(instance, param0_);
		GC.KeepAlive(this);
		if (cloud != null)
		{
			GC.KeepAlive(cloud);
		}
	}

	/// <summary>
	/// Removes an object from the project.
	/// </summary>
	/// <param name="obj">The object that is to be removed.</param>
	public void RemoveObject(DomainObject obj)
	{
		// A null object is forwarded as a zero handle rather than rejected.
		var param0_ = (obj != null) ? obj.instance : IntPtr.Zero;
		Djinee.InventoryApp_RemoveObject_DomainObject(instance, param0_);
		GC.KeepAlive(this);
		if (obj != null)
		{
			GC.KeepAlive(obj);
		}
	}

	/// <summary>
	/// Retrieves the current color theme in use within the editing application.
	/// </summary>
	/// <returns>The current color theme.</returns>	
	public AppColorTheme GetAppColorTheme()
	{
		var result_ = Djinee.InventoryApp_GetAppColorTheme(instance);
		// The raw value is cast straight to the enum with no validation, so an unnamed value can
		// come back.
		AppColorTheme managedResult_ = (AppColorTheme)result_;
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Retrieves the viewport that provides a spatial perspective for the project.
	/// </summary>
	/// <returns>A viewport that renders the spatial perspective.</returns>
	public Viewport GetSpatialViewport()
	{
		// A zero handle, meaning no viewport, is returned as null.
		var result_ = Djinee.InventoryApp_GetSpatialViewport(instance);
		Viewport managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = Viewport.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.Viewport_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Sets the viewport to focus onto the object with the given identifier.
	/// </summary>
	/// <param name="objectID">The object's identifier.</param>
	public void FocusObject(ObjectID objectID)
	{
		// objectID is dereferenced without a null check, so a null identifier throws here.
		var param0_ = objectID.instance;
		Djinee.InventoryApp_FocusObject_ObjectID(instance, param0_);
		GC.KeepAlive(this);
		// The identifier is kept alive past the call because only its handle was passed.
		GC.KeepAlive(objectID);
	}

	/// <summary>
	/// Retrieves the selection context that is used when making selections
	/// of objects in various viewports.
	/// </summary>
	/// <returns>The selection context for the project.</returns>
	public SelectionContext GetSelectionContext()
	{
		// A zero handle is returned as null; a new wrapper causes the handle to be released here.
		var result_ = Djinee.InventoryApp_GetSelectionContext(instance);
		SelectionContext managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = SelectionContext.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.SelectionContext_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_BaseApp()
	{
		// Tests for the exact type only.
		var result_ = Djinee.InventoryApp_IsType_BaseApp(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public BaseApp AsType_BaseApp()
	{
		// A zero handle, meaning not of that type, yields null.
		var result_ = Djinee.InventoryApp_AsType_BaseApp(instance);
		BaseApp managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = BaseApp.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.BaseApp_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_CompSpatialView()
	{
		var result_ = Djinee.InventoryApp_IsType_CompSpatialView(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompSpatialView AsType_CompSpatialView()
	{
		// Null is returned when this app is not of that type.
		var result_ = Djinee.InventoryApp_AsType_CompSpatialView(instance);
		CompSpatialView managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = CompSpatialView.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.CompSpatialView_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_CompCameraFocus()
	{
		var result_ = Djinee.InventoryApp_IsType_CompCameraFocus(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompCameraFocus AsType_CompCameraFocus()
	{
		// Null is returned when this app is not of that type.
		var result_ = Djinee.InventoryApp_AsType_CompCameraFocus(instance);
		CompCameraFocus managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = CompCameraFocus.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.CompCameraFocus_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_CompSelectionContext()
	{
		var result_ = Djinee.InventoryApp_IsType_CompSelectionContext(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompSelectionContext AsType_CompSelectionContext()
	{
		// Null is returned when this app is not of that type.
		var result_ = Djinee.InventoryApp_AsType_CompSelectionContext(instance);
		CompSelectionContext managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = CompSelectionContext.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.CompSelectionContext_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Retrieves the factory for the InventoryApp type.
	/// </summary>
	public static InventoryAppFactory Factory
	{
		get
		{
			// The unlocked read is the fast path. The second check under the write lock stops two
			// racing threads from each creating a factory.
			var factory = factoryInstance;
			if (null == factory)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new InventoryAppFactory();
				}

				factory = factoryInstance;
				// The lock is not released in a finally block; an exception from the constructor
				// would leave it held.
				locker.ExitWriteLock();
			}

			return factory;
		}
	}

	// ============================================================
	internal IntPtr instance = IntPtr.Zero;
	internal InventoryApp(IntPtr native)
	{
		// Every member passes instance to native code, so a zero handle is never accepted.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~InventoryApp()
	{
		// The handle is zeroed after release so that it is released only once.
		if (IntPtr.Zero != instance)
		{
			Djinee.InventoryApp_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	// ============================================================
	private static InventoryAppFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class InventoryAppFactory : DjineeFactory<InventoryApp>
	{
		/// <summary>
		/// Returns the app for the given project, or null when the native side returns a zero
		/// handle. A null project is passed as a zero handle.
		/// </summary>
		public InventoryApp Get(InventoryProject project)
		{
			var param0_ = (project != null) ? project.instance : IntPtr.Zero;
			var result_ = Djinee.InventoryApp_Factory_Get_InventoryProject(param0_);
			InventoryApp managedResult_;
			if (IntPtr.Zero == result_)
			{
				managedResult_ = null;
			}
			else
			{
				bool found;
				// Goes through the shared static factory so that the wrapper cache is the same one
				// used everywhere else.
				managedResult_ = InventoryApp.Factory.Get(out found, result_);
				if (found)
				{
					Djinee.InventoryApp_Release(result_);
				}
			}
			// Keeps the project reachable until the native lookup has returned.
			if (project != null)
			{
				GC.KeepAlive(project);
			}
			return managedResult_;
		}

		internal override InventoryApp CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new InventoryApp(native);
		}
	}
}
} // namespace BradaTo.SDK
