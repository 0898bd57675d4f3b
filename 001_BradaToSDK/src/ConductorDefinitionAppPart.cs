/*
 * Wraps a native conductor-definition application part in a managed class that holds one native
 * pointer and forwards each member to a matching Djinee entry point. Returned pointers become
 * managed wrappers through each type's shared Factory. The static Factory property creates the
 * nested factory lazily under a lock, and the finalizer gives the native reference back. Each call
 * reads instance, calls native, wraps any result, and ends with GC.KeepAlive so the finalizer
 * cannot release the pointer while native code still uses it.
 */
using System;

namespace BradaTo.SDK
{
	public class ConductorDefinitionAppPart
	{
		private static ConductorDefinitionAppPartFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Double-checked creation: the unlocked read serves the common case, and the null test is
		/// repeated under the write lock so two threads racing on first use still end up with one
		/// factory.
		/// </summary>
		public static ConductorDefinitionAppPartFactory Factory
		{
			get
			{
				ConductorDefinitionAppPartFactory instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new ConductorDefinitionAppPartFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		public class ConductorDefinitionAppPartFactory : DjineeFactory<ConductorDefinitionAppPart>
		{
			/// <summary>
			/// Builds the wrapper for a non-zero pointer; every getter here checks for zero before
			/// going through Factory.Get.
			/// </summary>
			internal override ConductorDefinitionAppPart CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ConductorDefinitionAppPart(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal ConductorDefinitionAppPart(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Subscribing turns the delegate into a native handler through PropertyChangedMap, appends
		/// it, and then drops the local handle. Unsubscribing looks the delegate up again; a
		/// delegate the map does not know yields IntPtr.Zero, and nothing is removed.
		/// </summary>
		public event PropertyChangedCallback OnPropertyChanged
		{
			add
			{
				IntPtr handlerPtr = PropertyChangedMap.Create(value);
				Djinee.ConductorDefinitionAppPart_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handlerPtr);
				Djinee.PropertyChangedHandler_Release(handlerPtr);
			}

			remove
			{
				IntPtr handlerPtr = PropertyChangedMap.TryGetHandler(value);
				if (IntPtr.Zero != handlerPtr)
				{
					Djinee.ConductorDefinitionAppPart_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handlerPtr);
				}
			}
		}

		/// <summary>
		/// Gives back the native reference once; zeroing instance means a second pass skips the
		/// release.
		/// </summary>
		~ConductorDefinitionAppPart()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ConductorDefinitionAppPart_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public EnergyDefinitionProject GetProject()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_GetProject(instance);
			EnergyDefinitionProject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				// When Factory.Get sets releaseNative, the pointer's reference is released here
				// instead of being held by the wrapper; a zero pointer skips wrapping and yields
				// null.
				rvWrap = EnergyDefinitionProject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.EnergyDefinitionProject_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public CompObjectTree GetCompObjectTree()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_GetCompObjectTree(instance);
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

		public void CreateNewConductorDefinition()
		{
			Djinee.ConductorDefinitionAppPart_CreateNewConductorDefinition(instance);
			GC.KeepAlive(this);
			return;
		}

		public SelectionContext GetSelectionContext()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_GetSelectionContext(instance);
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

		public Viewport GetProfileViewport()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_GetProfileViewport(instance);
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
		/// IsType_ asks the native object whether it can be viewed as CompSelectionContext; AsType_
		/// below returns that view, or null when the native call returns zero.
		/// </summary>
		public bool IsType_CompSelectionContext()
		{
			bool rv = Djinee.ConductorDefinitionAppPart_IsType_CompSelectionContext(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public CompSelectionContext AsType_CompSelectionContext()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_AsType_CompSelectionContext(instance);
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
			bool rv = Djinee.ConductorDefinitionAppPart_IsType_CompProfileView(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public CompProfileView AsType_CompProfileView()
		{
			IntPtr rv = Djinee.ConductorDefinitionAppPart_AsType_CompProfileView(instance);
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
	}
}
