using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace BradaTo.SDK
{
/// <summary>
/// A class to provide an interface for viewing and editing energy definition projects.
/// </summary>
/// <remarks>
/// <para>
/// This class provides an interface to various parts of energy definitions like conductors,
/// insulators, pylons, and energy definition projects.
/// </para>
/// </remarks>
public class EnergyDefinitionApp
{
	// Event Handler:: OnProjectChanged ----------------------------------------
	/// <summary>
	/// Called when the project changes.
	/// </summary>
	public event ChangedCallback OnProjectChanged
	{
		add
		{
			// The local reference to the closure is released once the native side has been given
			// it. Removal later finds it again through ChangedMap by delegate.
			var closure = ChangedMap.Create(value);
			Djinee.EnergyDefinitionApp_OnProjectChanged_Append_DjineeChangedHandler(instance, closure);
			Djinee.ChangedHandler_Release(closure);
		}

		remove
		{
			// Unsubscribing a delegate that was never subscribed does nothing.
			var closure = ChangedMap.TryGetHandler(value);
			if (IntPtr.Zero != closure)
			{
				Djinee.EnergyDefinitionApp_OnProjectChanged_Remove_DjineeChangedHandler(instance, closure);
			}
		}
	}

	/// <summary>
	/// Retrieves the energy definition project.
	/// </summary>
	/// <returns>The energy definition project.</returns>
	public EnergyDefinitionProject GetProject()
	{
		// A zero handle means no project is open and is returned as null. On a new wrapper the
		// handle is released here, as in every getter of this class.
		var result_ = Djinee.EnergyDefinitionApp_GetProject(instance);
		EnergyDefinitionProject managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = EnergyDefinitionProject.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.EnergyDefinitionProject_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Sets the energy definition project.
	/// </summary>
	/// <param name="project">The desired project.</param>
	public void SetProject(EnergyDefinitionProject project)
	{
		// A null project is passed on as a zero handle; its meaning is decided by the native side.
		var param0_ = (project != null) ? project.instance : IntPtr.Zero;
		Djinee.EnergyDefinitionApp_SetProject_EnergyDefinitionProject(instance, param0_);
		GC.KeepAlive(this);
		// The argument is kept alive past the call as well, because only its raw handle went into
		// native code.
		if (project != null)
		{
			GC.KeepAlive(project);
		}
	}

	/// <summary>
	/// Retrieves the part for for pylon definitions.
	/// </summary>
	/// <returns>Returns the current pylon definition part.</returns>
	public PylonDefinitionsAppPart GetPylonDefinitionPart()
	{
		var result_ = Djinee.EnergyDefinitionApp_GetPylonDefinitionPart(instance);
		PylonDefinitionsAppPart managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = PylonDefinitionsAppPart.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.PylonDefinitionsAppPart_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Retrieves the part for conductor definitions.
	/// </summary>
	/// <returns>Returns the current conductor definition part.</returns>
	public ConductorDefinitionAppPart GetConductorDefinitionPart()
	{
		var result_ = Djinee.EnergyDefinitionApp_GetConductorDefinitionPart(instance);
		ConductorDefinitionAppPart managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = ConductorDefinitionAppPart.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.ConductorDefinitionAppPart_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Retrieves the part for insulator definitions.
	/// </summary>
	/// <returns>Returns the current insulator definition part.</returns>
	public IsolatorDefinitionsAppPart GetIsolatorDefinitionPart()
	{
		var result_ = Djinee.EnergyDefinitionApp_GetIsolatorDefinitionPart(instance);
		IsolatorDefinitionsAppPart managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = IsolatorDefinitionsAppPart.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.IsolatorDefinitionsAppPart_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Attempts to export the current project to the specified location.
	/// </summary>
	public void TryExportToKorFin(Location location)
	{
		// Unlike the other reference parameters, location is not checked for null, so passing null
		// throws here before any native call.
		var param0_ = location.instance;
		Djinee.EnergyDefinitionApp_TryExportToKorFin_Location(instance, param0_);
		GC.KeepAlive(this);
		// Both objects must outlive the native call, since only their handles were passed.
		GC.KeepAlive(location);
	}

	/// <summary>
	/// Deletes the object from wherever it might be in the project.
	/// </summary>
	/// <param name="aobject">The object to delete.</param>
	public void DeleteObject(DomainObject aobject)
	{
		// A null object becomes a zero handle; no exception is raised on the managed side.
		var param0_ = (aobject != null) ? aobject.instance : IntPtr.Zero;
		Djinee.EnergyDefinitionApp_DeleteObject_DomainObject(instance, param0_);
		GC.KeepAlive(this);
		if (aobject != null)
		{
			GC.KeepAlive(aobject);
		}
	}

	/// <summary>
	/// Retrieves the current color theme in use within the editing application.
	/// </summary>
	/// <returns>The current color theme.</returns>	
	public AppColorTheme GetAppColorTheme()
	{
		var result_ = Djinee.EnergyDefinitionApp_GetAppColorTheme(instance);
		// The raw native value is cast without a range check, so it may be a value with no named
		// AppColorTheme member.
		AppColorTheme managedResult_ = (AppColorTheme)result_;
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_BaseApp()
	{
		// Tests for the exact type; a subtype answers false.
		var result_ = Djinee.EnergyDefinitionApp_IsType_BaseApp(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public BaseApp AsType_BaseApp()
	{
		var result_ = Djinee.EnergyDefinitionApp_AsType_BaseApp(instance);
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
	/// Retrieves the factory for the EnergyDefinitionApp type.
	/// </summary>
	public static EnergyDefinitionAppFactory Factory
	{
		get
		{
			var factory = factoryInstance;
			if (null == factory)
			{
				// Same double-checked creation as the other factories, so two racing threads still
				// build only one factory.
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new EnergyDefinitionAppFactory();
				}

				factory = factoryInstance;
				locker.ExitWriteLock();
			}

			return factory;
		}
	}

	// ============================================================
	internal IntPtr instance = IntPtr.Zero;
	internal EnergyDefinitionApp(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// The finalizer is the only place this wrapper releases its handle; there is no explicit
	/// dispose.
	/// </summary>
	~EnergyDefinitionApp()
	{
		if (IntPtr.Zero != instance)
		{
			Djinee.EnergyDefinitionApp_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	// ============================================================
	private static EnergyDefinitionAppFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class EnergyDefinitionAppFactory : DjineeFactory<EnergyDefinitionApp>
	{
		/// <summary>
		/// Looks up or builds the app for a project. A null project is sent as a zero handle, and a
		/// zero result comes back as null.
		/// </summary>
		public EnergyDefinitionApp Get(EnergyDefinitionProject project)
		{
			var param0_ = (project != null) ? project.instance : IntPtr.Zero;
			var result_ = Djinee.EnergyDefinitionApp_Factory_Get_EnergyDefinitionProject(param0_);
			EnergyDefinitionApp managedResult_;
			if (IntPtr.Zero == result_)
			{
				managedResult_ = null;
			}
			else
			{
				bool found;
				// The static Factory property is called again here because this method lives on
				// the factory instance but must go through the shared cache.
				managedResult_ = EnergyDefinitionApp.Factory.Get(out found, result_);
				if (found)
				{
					Djinee.EnergyDefinitionApp_Release(result_);
				}
			}
			// Keeps the project reachable until after the native lookup, because only its handle
			// was passed.
			if (project != null)
			{
				GC.KeepAlive(project);
			}
			return managedResult_;
		}

		internal override EnergyDefinitionApp CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new EnergyDefinitionApp(native);
		}
	}
}
} // namespace BradaTo.SDK
