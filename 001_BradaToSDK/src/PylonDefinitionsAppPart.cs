/*
 * Wraps the native pylon-definitions application part, which issues commands over pylon groups,
 * definitions, variants, traverses, top hampers, points and pole sections. Each edit command takes
 * a wrapper, passes its native pointer or IntPtr.Zero for null, and returns nothing. Any effect
 * therefore has to be read back through the project, object tree, selection context or viewports
 * the getters return. IsType_/AsType_ pairs expose the component facets. Wrappers come from the
 * lazily built singleton factory, and the finalizer releases the native pointer.
 */
using System;

namespace BradaTo.SDK
{
	public class PylonDefinitionsAppPart
	{
		private static PylonDefinitionsAppPartFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Lazily creates the one factory; the second null check inside the write lock keeps two
		/// first callers from each building one.
		/// </summary>
		public static PylonDefinitionsAppPartFactory Factory
		{
			get
			{
				PylonDefinitionsAppPartFactory instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new PylonDefinitionsAppPartFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		public class PylonDefinitionsAppPartFactory : DjineeFactory<PylonDefinitionsAppPart>
		{
			/// <summary>
			/// Builds the wrapper for a non-zero pointer; every getter here checks for zero before
			/// going through Factory.Get.
			/// </summary>
			internal override PylonDefinitionsAppPart CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new PylonDefinitionsAppPart(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal PylonDefinitionsAppPart(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Subscribing creates a native handler for the delegate, appends it, then drops the local
		/// handle. Unsubscribing calls native only when PropertyChangedMap still maps the delegate
		/// to a non-zero handler.
		/// </summary>
		public event PropertyChangedCallback OnPropertyChanged
		{
			add
			{
				IntPtr handlerPtr = PropertyChangedMap.Create(value);
				Djinee.PylonDefinitionsAppPart_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handlerPtr);
				Djinee.PropertyChangedHandler_Release(handlerPtr);
			}

			remove
			{
				IntPtr handlerPtr = PropertyChangedMap.TryGetHandler(value);
				if (IntPtr.Zero != handlerPtr)
				{
					Djinee.PylonDefinitionsAppPart_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handlerPtr);
				}
			}
		}

		/// <summary>
		/// Runs on collection; releases the native part once and zeroes the pointer so a repeat
		/// does nothing.
		/// </summary>
		~PylonDefinitionsAppPart()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.PylonDefinitionsAppPart_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Wraps the project pointer the native part returns through
		/// EnergyDefinitionProject.Factory. It yields null for zero, and the reference is released
		/// here when releaseNative is set.
		/// </summary>
		public EnergyDefinitionProject GetProject()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_GetProject(instance);
			EnergyDefinitionProject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = EnergyDefinitionProject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.EnergyDefinitionProject_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public CompObjectTree GetCompObjectTree()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_GetCompObjectTree(instance);
			CompObjectTree rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = CompObjectTree.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.CompObjectTree_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// A null group is not rejected: it crosses as IntPtr.Zero and the native command decides
		/// what that means. KeepAlive on group is skipped for null since there is nothing to keep.
		/// </summary>
		public void CreateNewPylonDefinition(PylonGroup group)
		{
			IntPtr groupNative = (null == group) ? IntPtr.Zero : group.instance;
			Djinee.PylonDefinitionsAppPart_CreateNewPylonDefinition_PylonGroup(instance, groupNative);
			GC.KeepAlive(this);
			if (null != group) { GC.KeepAlive(group); }
			return;
		}

		/// <summary>
		/// The group wrapper stays reachable until the call returns, so its finalizer cannot
		/// release the pointer native code is reading.
		/// </summary>
		public void DeletePylonGroup(PylonGroup group)
		{
			IntPtr groupNative = (null == group) ? IntPtr.Zero : group.instance;
			Djinee.PylonDefinitionsAppPart_DeletePylonGroup_PylonGroup(instance, groupNative);
			GC.KeepAlive(this);
			if (null != group) { GC.KeepAlive(group); }
			return;
		}

		/// <summary>
		/// Takes no argument, and the new group is not returned by this call.
		/// </summary>
		public void CreateNewPylonGroup()
		{
			Djinee.PylonDefinitionsAppPart_CreateNewPylonGroup(instance);
			GC.KeepAlive(this);
			return;
		}

		/// <summary>
		/// Copy, delete and add-variant commands on a definition share one shape: pointer or zero
		/// in, nothing out.
		/// </summary>
		public void CopyPylonDefinition(PylonDefinitionGeneric pylonDefinition)
		{
			IntPtr pylonDefinitionNative = (null == pylonDefinition) ? IntPtr.Zero : pylonDefinition.instance;
			Djinee.PylonDefinitionsAppPart_CopyPylonDefinition_PylonDefinitionGeneric(instance, pylonDefinitionNative);
			GC.KeepAlive(this);
			if (null != pylonDefinition) { GC.KeepAlive(pylonDefinition); }
			return;
		}

		public void DeleteDefinition(PylonDefinitionGeneric pylonDefinition)
		{
			IntPtr pylonDefinitionNative = (null == pylonDefinition) ? IntPtr.Zero : pylonDefinition.instance;
			Djinee.PylonDefinitionsAppPart_DeleteDefinition_PylonDefinitionGeneric(instance, pylonDefinitionNative);
			GC.KeepAlive(this);
			if (null != pylonDefinition) { GC.KeepAlive(pylonDefinition); }
			return;
		}

		public void AddNewVariant(PylonDefinitionGeneric pylonDefinition)
		{
			IntPtr pylonDefinitionNative = (null == pylonDefinition) ? IntPtr.Zero : pylonDefinition.instance;
			Djinee.PylonDefinitionsAppPart_AddNewVariant_PylonDefinitionGeneric(instance, pylonDefinitionNative);
			GC.KeepAlive(this);
			if (null != pylonDefinition) { GC.KeepAlive(pylonDefinition); }
			return;
		}

		/// <summary>
		/// Top hamper commands take the PylonTopHamper wrapper and pass its pointer unchanged.
		/// </summary>
		public void AddNewTraverseLevel(PylonTopHamper pylonTopHamper)
		{
			IntPtr pylonTopHamperNative = (null == pylonTopHamper) ? IntPtr.Zero : pylonTopHamper.instance;
			Djinee.PylonDefinitionsAppPart_AddNewTraverseLevel_PylonTopHamper(instance, pylonTopHamperNative);
			GC.KeepAlive(this);
			if (null != pylonTopHamper) { GC.KeepAlive(pylonTopHamper); }
			return;
		}

		/// <summary>
		/// CreateNewPylonPoint has three overloads (PylonTopHamper, PylonTop,
		/// PylonTraverseGeneric), each bound to its own native entry. The overload, and thus the
		/// native entry, is fixed at compile time by the argument's declared type, not the object's
		/// runtime type.
		/// </summary>
		public void CreateNewPylonPoint(PylonTopHamper pylonTopHamper)
		{
			IntPtr pylonTopHamperNative = (null == pylonTopHamper) ? IntPtr.Zero : pylonTopHamper.instance;
			Djinee.PylonDefinitionsAppPart_CreateNewPylonPoint_PylonTopHamper(instance, pylonTopHamperNative);
			GC.KeepAlive(this);
			if (null != pylonTopHamper) { GC.KeepAlive(pylonTopHamper); }
			return;
		}

		public void CreateNewPylonPoint(PylonTop pylonTop)
		{
			IntPtr pylonTopNative = (null == pylonTop) ? IntPtr.Zero : pylonTop.instance;
			Djinee.PylonDefinitionsAppPart_CreateNewPylonPoint_PylonTop(instance, pylonTopNative);
			GC.KeepAlive(this);
			if (null != pylonTop) { GC.KeepAlive(pylonTop); }
			return;
		}

		/// <summary>
		/// Traverse copy and delete take the generic traverse wrapper; the copy made is not
		/// returned.
		/// </summary>
		public void CopyTraverse(PylonTraverseGeneric traverse)
		{
			IntPtr traverseNative = (null == traverse) ? IntPtr.Zero : traverse.instance;
			Djinee.PylonDefinitionsAppPart_CopyTraverse_PylonTraverseGeneric(instance, traverseNative);
			GC.KeepAlive(this);
			if (null != traverse) { GC.KeepAlive(traverse); }
			return;
		}

		public void DeleteTraverse(PylonTraverseGeneric traverse)
		{
			IntPtr traverseNative = (null == traverse) ? IntPtr.Zero : traverse.instance;
			Djinee.PylonDefinitionsAppPart_DeleteTraverse_PylonTraverseGeneric(instance, traverseNative);
			GC.KeepAlive(this);
			if (null != traverse) { GC.KeepAlive(traverse); }
			return;
		}

		public void CreateNewPylonPoint(PylonTraverseGeneric traverse)
		{
			IntPtr traverseNative = (null == traverse) ? IntPtr.Zero : traverse.instance;
			Djinee.PylonDefinitionsAppPart_CreateNewPylonPoint_PylonTraverseGeneric(instance, traverseNative);
			GC.KeepAlive(this);
			if (null != traverse) { GC.KeepAlive(traverse); }
			return;
		}

		/// <summary>
		/// Variant copy and delete follow the same null-to-zero, no-result pattern.
		/// </summary>
		public void CopyVariant(PylonVariantGeneric variant)
		{
			IntPtr variantNative = (null == variant) ? IntPtr.Zero : variant.instance;
			Djinee.PylonDefinitionsAppPart_CopyVariant_PylonVariantGeneric(instance, variantNative);
			GC.KeepAlive(this);
			if (null != variant) { GC.KeepAlive(variant); }
			return;
		}

		public void DeleteVariant(PylonVariantGeneric variant)
		{
			IntPtr variantNative = (null == variant) ? IntPtr.Zero : variant.instance;
			Djinee.PylonDefinitionsAppPart_DeleteVariant_PylonVariantGeneric(instance, variantNative);
			GC.KeepAlive(this);
			if (null != variant) { GC.KeepAlive(variant); }
			return;
		}

		/// <summary>
		/// Point deletion is split by owner: traverse points and top hamper points each have their
		/// own method and native entry.
		/// </summary>
		public void DeleteTraversePoint(PylonTraversePoint traversePoint)
		{
			IntPtr traversePointNative = (null == traversePoint) ? IntPtr.Zero : traversePoint.instance;
			Djinee.PylonDefinitionsAppPart_DeleteTraversePoint_PylonTraversePoint(instance, traversePointNative);
			GC.KeepAlive(this);
			if (null != traversePoint) { GC.KeepAlive(traversePoint); }
			return;
		}

		public void DeleteTopHamperPoint(PylonTopHamperPoint point)
		{
			IntPtr pointNative = (null == point) ? IntPtr.Zero : point.instance;
			Djinee.PylonDefinitionsAppPart_DeleteTopHamperPoint_PylonTopHamperPoint(instance, pointNative);
			GC.KeepAlive(this);
			if (null != point) { GC.KeepAlive(point); }
			return;
		}

		/// <summary>
		/// Inserts relative to an existing pole section. AddSectionAtEnd instead takes a variant or
		/// a top hamper as sectionElement, and the overload picks the native entry.
		/// </summary>
		public void AddSectionBefore(PylonPoleSection section)
		{
			IntPtr sectionNative = (null == section) ? IntPtr.Zero : section.instance;
			Djinee.PylonDefinitionsAppPart_AddSectionBefore_PylonPoleSection(instance, sectionNative);
			GC.KeepAlive(this);
			if (null != section) { GC.KeepAlive(section); }
			return;
		}

		public void AddSectionAtEnd(PylonVariantGeneric sectionElement)
		{
			IntPtr sectionElementNative = (null == sectionElement) ? IntPtr.Zero : sectionElement.instance;
			Djinee.PylonDefinitionsAppPart_AddSectionAtEnd_PylonVariantGeneric(instance, sectionElementNative);
			GC.KeepAlive(this);
			if (null != sectionElement) { GC.KeepAlive(sectionElement); }
			return;
		}

		public void AddSectionAtEnd(PylonTopHamper sectionElement)
		{
			IntPtr sectionElementNative = (null == sectionElement) ? IntPtr.Zero : sectionElement.instance;
			Djinee.PylonDefinitionsAppPart_AddSectionAtEnd_PylonTopHamper(instance, sectionElementNative);
			GC.KeepAlive(this);
			if (null != sectionElement) { GC.KeepAlive(sectionElement); }
			return;
		}

		/// <summary>
		/// Removes a pole section; a null section crosses as IntPtr.Zero like every other argument
		/// here.
		/// </summary>
		public void DeleteSection(PylonPoleSection section)
		{
			IntPtr sectionNative = (null == section) ? IntPtr.Zero : section.instance;
			Djinee.PylonDefinitionsAppPart_DeleteSection_PylonPoleSection(instance, sectionNative);
			GC.KeepAlive(this);
			if (null != section) { GC.KeepAlive(section); }
			return;
		}

		public SelectionContext GetSelectionContext()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_GetSelectionContext(instance);
			SelectionContext rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = SelectionContext.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.SelectionContext_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// Profile and spatial viewports come from separate native getters but wrap into the same
		/// Viewport type, so callers tell them apart only by which getter they used.
		/// </summary>
		public Viewport GetProfileViewport()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_GetProfileViewport(instance);
			Viewport rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = Viewport.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.Viewport_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public Viewport GetSpatialViewport()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_GetSpatialViewport(instance);
			Viewport rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = Viewport.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.Viewport_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// IsType_ answers whether the native part has the named component facet. AsType_ returns
		/// its wrapper, or null when native returns zero, so checking IsType_ first and testing for
		/// null both work.
		/// </summary>
		public bool IsType_CompSelectionContext()
		{
			bool rv = Djinee.PylonDefinitionsAppPart_IsType_CompSelectionContext(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public CompSelectionContext AsType_CompSelectionContext()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_AsType_CompSelectionContext(instance);
			CompSelectionContext rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = CompSelectionContext.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.CompSelectionContext_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public bool IsType_CompProfileView()
		{
			bool rv = Djinee.PylonDefinitionsAppPart_IsType_CompProfileView(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public CompProfileView AsType_CompProfileView()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_AsType_CompProfileView(instance);
			CompProfileView rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = CompProfileView.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.CompProfileView_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// Spatial view facet, which ConductorDefinitionAppPart lacks; that class has only the
		/// selection-context and profile-view pairs.
		/// </summary>
		public bool IsType_CompSpatialView()
		{
			bool rv = Djinee.PylonDefinitionsAppPart_IsType_CompSpatialView(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public CompSpatialView AsType_CompSpatialView()
		{
			IntPtr rv = Djinee.PylonDefinitionsAppPart_AsType_CompSpatialView(instance);
			CompSpatialView rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = CompSpatialView.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.CompSpatialView_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}
	}
}
