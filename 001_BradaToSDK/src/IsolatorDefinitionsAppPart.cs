using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace BradaTo.SDK
{
/// <summary>
/// Provides the ability to view and modify settings for insulators.
/// </summary>
public class IsolatorDefinitionsAppPart
{
	// Event Handler:: OnPropertyChanged ----------------------------------------
	/// <summary>
	/// Called when a property that changes the state of a project or insulator takes place.
	/// </summary>
	public event PropertyChangedCallback OnPropertyChanged
	{
		add
		{
			// The handle returned by Create is released right after it is appended, so this
			// wrapper keeps no reference of its own to the native handler once it is registered.
			var closure = PropertyChangedMap.Create(value);
			Djinee.IsolatorDefinitionsAppPart_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, closure);
			Djinee.PropertyChangedHandler_Release(closure);
		}

		remove
		{
			// Removal finds the native handler by the same delegate that was added. A delegate
			// that was never added gives a zero handle and is ignored.
			var closure = PropertyChangedMap.TryGetHandler(value);
			if (IntPtr.Zero != closure)
			{
				Djinee.IsolatorDefinitionsAppPart_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, closure);
			}
		}
	}

	/// <summary>
	/// Retrieves the current energy definition project.
	/// </summary>
	  /// <returns>The current energy definition project.</returns>
	public EnergyDefinitionProject GetProject()
	{
		// Every getter here follows one rule. A zero handle becomes null. Otherwise the factory
		// returns the wrapper for that handle, and the handle is released here only when the
		// factory reports that it built a new wrapper.
		var result_ = Djinee.IsolatorDefinitionsAppPart_GetProject(instance);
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
		// Keeps this wrapper reachable until the native call returns, so the finalizer cannot
		// release instance while the call is still using it.
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Retrieves a tree of all the objects in the project.
	/// </summary>
	/// <returns>A tree of the objects in the project.</returns>
	public CompObjectTree GetCompObjectTree()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_GetCompObjectTree(instance);
		CompObjectTree managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = CompObjectTree.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.CompObjectTree_Release(result_);
			}
		}
		GC.KeepAlive(this);
		return managedResult_;
	}

	/// <summary>
	/// Creates a new insulator definition object.
	/// </summary>
	public void CreateNewIsolatorDefinition()
	{
		// Returns nothing; the new definition is only reachable later through the project or
		// object tree.
		Djinee.IsolatorDefinitionsAppPart_CreateNewIsolatorDefinition(instance);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Retrieves the current selection context that is being used for this part.
	/// </summary>
	/// <returns>The current selection context.</returns>
	public SelectionContext GetSelectionContext()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_GetSelectionContext(instance);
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
	/// Retrieves the viewport that corresponds to the profile of the insulator.
	/// </summary>
	/// <returns>A viewport linked to the insulator.</returns>
	public Viewport GetProfileViewport()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_GetProfileViewport(instance);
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
	/// Retrives the viewport that corresponds to the spatial perspective of the insulator.
	/// </summary>
	/// <returns>A viewport linked to the insulator.</returns>
	public Viewport GetSpatialViewport()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_GetSpatialViewport(instance);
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
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_CompSelectionContext()
	{
		// Tests for the exact type, not for a base type, so it can be false even where a related
		// AsType call returns an object.
		var result_ = Djinee.IsolatorDefinitionsAppPart_IsType_CompSelectionContext(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompSelectionContext AsType_CompSelectionContext()
	{
		// A zero handle, meaning this is not of that type, comes back as null rather than as an
		// exception.
		var result_ = Djinee.IsolatorDefinitionsAppPart_AsType_CompSelectionContext(instance);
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
	/// Indicates whether this object is exactly the desired class type or not.
	/// </summary>
	/// <returns>Yes if this is exactly the indicated class type, no otherwise.</returns>
	public bool IsType_CompProfileView()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_IsType_CompProfileView(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompProfileView AsType_CompProfileView()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_AsType_CompProfileView(instance);
		CompProfileView managedResult_;
		if (IntPtr.Zero == result_)
		{
			managedResult_ = null;
		}
		else
		{
			bool found;
			managedResult_ = CompProfileView.Factory.Get(out found, result_);
			if (found)
			{
				Djinee.CompProfileView_Release(result_);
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
		var result_ = Djinee.IsolatorDefinitionsAppPart_IsType_CompSpatialView(instance);
		GC.KeepAlive(this);
		return result_;
	}

	/// <summary>
	/// Performs a hard cast to the class type, if this is indeed of the class type.
	/// </summary>
	/// <returns>If this is indeed the class type, then a valid object pointer to that type, otherwise nullptr.</returns>
	public CompSpatialView AsType_CompSpatialView()
	{
		var result_ = Djinee.IsolatorDefinitionsAppPart_AsType_CompSpatialView(instance);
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
	/// Retrieves the factory for the IsolatorDefinitionsAppPart type.
	/// </summary>
	public static IsolatorDefinitionsAppPartFactory Factory
	{
		get
		{
			// Double-checked creation. The field is read without the lock on the fast path, and is
			// read again under the write lock so that two threads racing here build only one
			// factory.
			var factory = factoryInstance;
			if (null == factory)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new IsolatorDefinitionsAppPartFactory();
				}

				factory = factoryInstance;
				// Not in a finally block, so if the constructor throws, the write lock stays held
				// for later callers.
				locker.ExitWriteLock();
			}

			return factory;
		}
	}

	// ============================================================
	internal IntPtr instance = IntPtr.Zero;
	internal IsolatorDefinitionsAppPart(IntPtr native)
	{
		// A wrapper must never hold a zero handle; the finalizer and every call pass instance
		// straight to native code.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~IsolatorDefinitionsAppPart()
	{
		// Release happens only once. The field is zeroed so that a repeated finalization does not
		// release the same handle twice.
		if (IntPtr.Zero != instance)
		{
			Djinee.IsolatorDefinitionsAppPart_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	// ============================================================
	private static IsolatorDefinitionsAppPartFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class IsolatorDefinitionsAppPartFactory : DjineeFactory<IsolatorDefinitionsAppPart>
	{
		/// <summary>
		/// Called by the base factory when no wrapper exists yet for this handle.
		/// </summary>
		internal override IsolatorDefinitionsAppPart CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new IsolatorDefinitionsAppPart(native);
		}
	}
}
} // namespace BradaTo.SDK
