/*
 * Wraps a native energy-definition project, the object that ConductorDefinitionAppPart.GetProject
 * returns and EnergyDefinitionProjectSAL loads. DomainObject values can be registered,
 * unregistered and tested here. They can be looked up by id, ObjectID, name, predefined type, or
 * name and type together, and each lookup yields null when the native side returns zero. Bulk
 * queries hand back an Array_DomainObject through an out parameter. The nested factory adds a
 * parameterless Get that asks the native side for a project directly, while the finalizer and
 * GC.KeepAlive calls guard the native pointer as in the other wrappers.
 */
using System;

namespace BradaTo.SDK
{
	public class EnergyDefinitionProject
	{
		private static EnergyDefinitionProjectFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Same double-checked lazy creation as the other wrappers: the null test is repeated
		/// inside the write lock so that concurrent first calls share one factory.
		/// </summary>
		public static EnergyDefinitionProjectFactory Factory
		{
			get
			{
				EnergyDefinitionProjectFactory instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new EnergyDefinitionProjectFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		public class EnergyDefinitionProjectFactory : DjineeFactory<EnergyDefinitionProject>
		{
			internal override EnergyDefinitionProject CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new EnergyDefinitionProject(native);
			}

			/// <summary>
			/// Fetches a project straight from the native factory rather than wrapping a pointer
			/// the caller already holds. It returns null on zero and goes through the singleton
			/// Factory.Get overload, so the releaseNative rule applies as in every other getter.
			/// </summary>
			public EnergyDefinitionProject Get()
			{
				IntPtr nativePtr = Djinee.EnergyDefinitionProject_Factory_Get();
				EnergyDefinitionProject rvWrap = null;
				if (IntPtr.Zero != nativePtr)
				{
					bool releaseNative;
					rvWrap = EnergyDefinitionProject.Factory.Get(out releaseNative, nativePtr);
					if (releaseNative) { Djinee.EnergyDefinitionProject_Release(nativePtr); }
				}
				return rvWrap;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal EnergyDefinitionProject(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Subscribing builds a native handler for the delegate, appends it, then drops the local
		/// handle; unsubscribing a delegate PropertyChangedMap does not know finds IntPtr.Zero and
		/// does nothing.
		/// </summary>
		public event PropertyChangedCallback OnPropertyChanged
		{
			add
			{
				IntPtr handlerPtr = PropertyChangedMap.Create(value);
				Djinee.EnergyDefinitionProject_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handlerPtr);
				Djinee.PropertyChangedHandler_Release(handlerPtr);
			}

			remove
			{
				IntPtr handlerPtr = PropertyChangedMap.TryGetHandler(value);
				if (IntPtr.Zero != handlerPtr)
				{
					Djinee.EnergyDefinitionProject_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handlerPtr);
				}
			}
		}

		/// <summary>
		/// Releases the native project once when the wrapper is collected; the zeroed pointer stops
		/// a second release.
		/// </summary>
		~EnergyDefinitionProject()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.EnergyDefinitionProject_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Wraps the returned pointer in a new UString on each call, or returns null for zero;
		/// unlike the object getters it does not go through a factory.
		/// </summary>
		public UString GetName()
		{
			IntPtr rv = Djinee.EnergyDefinitionProject_GetName(instance);
			UString rvWrap = IntPtr.Zero != rv ? new UString(rv) : null;
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// name is dereferenced before the native call, so a null name throws
		/// NullReferenceException; KeepAlive keeps the UString reachable until the native setter
		/// returns.
		/// </summary>
		public void SetName(UString name)
		{
			IntPtr nameNative = name.instance;
			Djinee.EnergyDefinitionProject_SetName_UString(instance, nameNative);
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			return;
		}

		/// <summary>
		/// A null object is not rejected here but crosses to native as IntPtr.Zero; the managed
		/// side makes no duplicate check and reports no result.
		/// </summary>
		public void TryRegisterObject(DomainObject newObject)
		{
			IntPtr newObjectNative = (null == newObject) ? IntPtr.Zero : newObject.instance;
			Djinee.EnergyDefinitionProject_TryRegisterObject_DomainObject(instance, newObjectNative);
			GC.KeepAlive(this);
			if (null != newObject) { GC.KeepAlive(newObject); }
			return;
		}

		public void TryUnregisterObject(DomainObject newObject)
		{
			IntPtr newObjectNative = (null == newObject) ? IntPtr.Zero : newObject.instance;
			Djinee.EnergyDefinitionProject_TryUnregisterObject_DomainObject(instance, newObjectNative);
			GC.KeepAlive(this);
			if (null != newObject) { GC.KeepAlive(newObject); }
			return;
		}

		/// <summary>
		/// Null is forwarded as IntPtr.Zero, so the answer for null comes from the native call.
		/// </summary>
		public bool IsRegistered(DomainObject aobject)
		{
			IntPtr aobjectNative = (null == aobject) ? IntPtr.Zero : aobject.instance;
			bool rv = Djinee.EnergyDefinitionProject_IsRegistered_DomainObject(instance, aobjectNative);
			GC.KeepAlive(this);
			if (null != aobject) { GC.KeepAlive(aobject); }
			return rv;
		}

		/// <summary>
		/// Unlike the DomainObject parameters, the id is not mapped from null to IntPtr.Zero; its
		/// instance is read directly, and a miss comes back as null.
		/// </summary>
		public DomainObject TryGetById(Guid instanceID)
		{
			IntPtr instanceIDNative = instanceID.instance;
			IntPtr rv = Djinee.EnergyDefinitionProject_TryGetById_Guid(instance, instanceIDNative);
			DomainObject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = DomainObject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.DomainObject_Release(rv); }
			}
			GC.KeepAlive(this);
			GC.KeepAlive(instanceID);
			return rvWrap;
		}

		public DomainObject TryGetByObjectID(ObjectID objectID)
		{
			IntPtr objectIDNative = objectID.instance;
			IntPtr rv = Djinee.EnergyDefinitionProject_TryGetByObjectID_ObjectID(instance, objectIDNative);
			DomainObject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = DomainObject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.DomainObject_Release(rv); }
			}
			GC.KeepAlive(this);
			GC.KeepAlive(objectID);
			return rvWrap;
		}

		public DomainObject TryGetByName(UString name)
		{
			IntPtr nameNative = name.instance;
			IntPtr rv = Djinee.EnergyDefinitionProject_TryGetByName_UString(instance, nameNative);
			DomainObject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = DomainObject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.DomainObject_Release(rv); }
			}
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			return rvWrap;
		}

		/// <summary>
		/// The enum crosses to native as its underlying int, so any value cast into
		/// PredefinedObjectType is passed on as is.
		/// </summary>
		public DomainObject TryGetByType(PredefinedObjectType objectType)
		{
			int objectTypeNative = (int)objectType;
			IntPtr rv = Djinee.EnergyDefinitionProject_TryGetByType_PredefinedObjectType(instance, objectTypeNative);
			DomainObject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = DomainObject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.DomainObject_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		/// <summary>
		/// Both filters are sent together; only name needs KeepAlive, because the enum travels as a
		/// plain int copy.
		/// </summary>
		public DomainObject TryGetByNameAndType(UString name, PredefinedObjectType objectType)
		{
			IntPtr nameNative = name.instance;
			int objectTypeNative = (int)objectType;
			IntPtr rv = Djinee.EnergyDefinitionProject_TryGetByNameAndType_UString_PredefinedObjectType(instance, nameNative, objectTypeNative);
			DomainObject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = DomainObject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.DomainObject_Release(rv); }
			}
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			return rvWrap;
		}

		/// <summary>
		/// The out array is obtained from Array_DomainObject.Factory before the query, and its
		/// native pointer is passed by ref to the native call. aimObjects is kept alive across the
		/// call so that array is not released mid-query.
		/// </summary>
		public void GetAll(out Array_DomainObject aimObjects)
		{
			aimObjects = Array_DomainObject.Factory.Get();
			IntPtr aimObjectsNative = aimObjects.instance;
			Djinee.EnergyDefinitionProject_GetAll_Array_DomainObject(instance, ref aimObjectsNative);
			GC.KeepAlive(this);
			GC.KeepAlive(aimObjects);
			return;
		}

		/// <summary>
		/// Same pattern as GetAll with a name filter; name must be non-null because its instance is
		/// read directly.
		/// </summary>
		public void GetAllByName(out Array_DomainObject aimObjects, UString name)
		{
			aimObjects = Array_DomainObject.Factory.Get();
			IntPtr aimObjectsNative = aimObjects.instance;
			IntPtr nameNative = name.instance;
			Djinee.EnergyDefinitionProject_GetAllByName_Array_DomainObject_UString(instance, ref aimObjectsNative, nameNative);
			GC.KeepAlive(this);
			GC.KeepAlive(aimObjects);
			GC.KeepAlive(name);
			return;
		}

		/// <summary>
		/// Type and component filters cross as ints, so only the project and the array need
		/// KeepAlive.
		/// </summary>
		public void GetAllByType(out Array_DomainObject aimObjects, PredefinedObjectType objectType)
		{
			aimObjects = Array_DomainObject.Factory.Get();
			IntPtr aimObjectsNative = aimObjects.instance;
			int objectTypeNative = (int)objectType;
			Djinee.EnergyDefinitionProject_GetAllByType_Array_DomainObject_PredefinedObjectType(instance, ref aimObjectsNative, objectTypeNative);
			GC.KeepAlive(this);
			GC.KeepAlive(aimObjects);
			return;
		}

		public void GetAllByComponent(out Array_DomainObject aimObjects, PredefinedComponentType componentType)
		{
			aimObjects = Array_DomainObject.Factory.Get();
			IntPtr aimObjectsNative = aimObjects.instance;
			int componentTypeNative = (int)componentType;
			Djinee.EnergyDefinitionProject_GetAllByComponent_Array_DomainObject_PredefinedComponentType(instance, ref aimObjectsNative, componentTypeNative);
			GC.KeepAlive(this);
			GC.KeepAlive(aimObjects);
			return;
		}

		/// <summary>
		/// The IsType_/AsType_ pairs query the native object's other facets. IsType_ returns
		/// whether the facet exists, and AsType_ returns a wrapper for it or null when native
		/// returns zero, with the releaseNative rule applied.
		/// </summary>
		public bool IsType_ObjectProvider()
		{
			bool rv = Djinee.EnergyDefinitionProject_IsType_ObjectProvider(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public ObjectProvider AsType_ObjectProvider()
		{
			IntPtr rv = Djinee.EnergyDefinitionProject_AsType_ObjectProvider(instance);
			ObjectProvider rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = ObjectProvider.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.ObjectProvider_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public bool IsType_ObjectContainer()
		{
			bool rv = Djinee.EnergyDefinitionProject_IsType_ObjectContainer(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public ObjectContainer AsType_ObjectContainer()
		{
			IntPtr rv = Djinee.EnergyDefinitionProject_AsType_ObjectContainer(instance);
			ObjectContainer rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = ObjectContainer.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.ObjectContainer_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public bool IsType_BaseProject()
		{
			bool rv = Djinee.EnergyDefinitionProject_IsType_BaseProject(instance);
			GC.KeepAlive(this);
			return rv;
		}

		public BaseProject AsType_BaseProject()
		{
			IntPtr rv = Djinee.EnergyDefinitionProject_AsType_BaseProject(instance);
			BaseProject rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = BaseProject.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.BaseProject_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}

		public bool IsType_CompProperties()
		{
			bool rv = Djinee.EnergyDefinitionProject_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return rv;
		}

		/// <summary>
		/// CompProperties view of the same native project; null when native returns zero.
		/// </summary>
		public CompProperties AsType_CompProperties()
		{
			IntPtr rv = Djinee.EnergyDefinitionProject_AsType_CompProperties(instance);
			CompProperties rvWrap = null;
			if (IntPtr.Zero != rv)
			{
				bool releaseNative;
				rvWrap = CompProperties.Factory.Get(out releaseNative, rv);
				if (releaseNative) { Djinee.CompProperties_Release(rv); }
			}
			GC.KeepAlive(this);
			return rvWrap;
		}
	}
}
