/*
 * Wraps native objects behind managed classes: each class stores one native handle in `instance`,
 * forwards every method to a matching `Djinee` entry point, and releases the handle in its
 * finalizer. Handles returned by native calls follow one of two routes. Identity and text values
 * (`ObjectID`, `Guid`, `UString`) are wrapped directly with `new`. The other types go through a
 * per-class singleton factory whose `Get(out bool, IntPtr)` can report that the caller must
 * release the returned handle itself. Methods call `GC.KeepAlive` on every managed wrapper whose
 * handle they passed, so no finalizer releases a handle while native code still uses it. Events
 * wrap managed delegates into native handlers through static maps.
 */
using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Wraps a native request-data handle that carries a domain object request and its request
	/// type. Mesh and poly-mesh data are attached to it through the setters below.
	/// </summary>
	public class RequestDomainObjectData
	{
		/// <summary>
		/// Returns null when the native side gives a zero handle; otherwise the handle goes through
		/// `RequestDomainObject.Factory` rather than being wrapped with `new`.
		/// </summary>
		public BradaTo.SDK.RequestDomainObject GetRequest()
		{
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObjectData_GetRequest(instance);
			// Starts false and is set by the factory's out parameter; when it comes back true, the
			// raw handle is released right after wrapping, so only the wrapper's reference
			// remains.
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.RequestDomainObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.RequestDomainObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.RequestDomainObject_Release(tmp_internal_ret);
			}
			// Holds this wrapper reachable until the native call above has returned; otherwise the
			// finalizer could run mid-call and release `instance` while native code is still using
			// it.
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		
		public BradaTo.SDK.RequestDataType GetRequestType()
		{
			// The native value is cast to int and then to the enum. A C# enum cast does no range
			// check, so an unknown native value arrives as an unnamed `RequestDataType` value
			// rather than failing.
			int param_internal = (int) Djinee.RequestDomainObjectData_GetRequestType(instance);
			BradaTo.SDK.RequestDataType param = (BradaTo.SDK.RequestDataType) param_internal;
			System.GC.KeepAlive(this);
			return param;	
		}
		
		public void SetPolyMesh2D(BradaTo.SDK.PolyMesh2D data)
		{
			// `data` must be non-null: its `instance` is read before the native call, so null
			// throws `NullReferenceException` and nothing is set.
			System.IntPtr tmp_data = data.instance;
			Djinee.RequestDomainObjectData_SetPolyMesh2D_PolyMesh2D(instance,tmp_data);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(data);
			
		}
		
		public void AddMesh(BradaTo.SDK.Mesh data)
		{
			// Unlike `SetPolyMesh2D`, null is accepted here and passed to native code as
			// `IntPtr.Zero`; `KeepAlive` is then only needed when there is a real wrapper.
			System.IntPtr tmp_data = data == null? System.IntPtr.Zero : data.instance;
			Djinee.RequestDomainObjectData_AddMesh_Mesh(instance,tmp_data);
			System.GC.KeepAlive(this);
			if(data != null)
			System.GC.KeepAlive(data);
			
		}
		
		/// <summary>
		/// Lazily creates one factory per class using a check, lock, check sequence. The first read
		/// is taken without the lock, so calls after creation take the fast path and never touch
		/// `locker`.
		/// </summary>
		public static BradaTo.SDK.RequestDomainObjectData.RequestDomainObjectDataFactory Factory
		{
			get
			{
				BradaTo.SDK.RequestDomainObjectData.RequestDomainObjectDataFactory factory = factoryInstance;
				if (factory == null)
				{
					// The second null test inside the write lock stops two threads that both saw
					// null from each creating a factory; the later one reuses the instance the
					// first one stored.
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.RequestDomainObjectData.RequestDomainObjectDataFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		/// <summary>
		/// Native handle owned by this wrapper. It is zero only after the finalizer has released
		/// it; the constructor refuses zero.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		/// <summary>
		/// Only code in this assembly can wrap a raw handle. The assertion rejects `IntPtr.Zero`,
		/// which is why every caller maps a zero return to null before constructing.
		/// </summary>
		internal RequestDomainObjectData(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Releases the native handle exactly once. The handle is zeroed after release, so the
		/// guard skips the call if the finalizer body runs again.
		/// </summary>
		~RequestDomainObjectData()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.RequestDomainObjectData_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.RequestDomainObjectData.RequestDomainObjectDataFactory factoryInstance = null;
		/// <summary>
		/// Per-class lock used only while `factoryInstance` is first created. Each wrapper class
		/// declares its own, so creating one factory does not block another.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		/// <summary>
		/// Supplies the `CreateManaged` hook that the base `DjineeFactory&lt;T&gt;` uses to build a
		/// wrapper around a non-zero native handle.
		/// </summary>
		public class RequestDomainObjectDataFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RequestDomainObjectData>
		{
			internal override BradaTo.SDK.RequestDomainObjectData CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.RequestDomainObjectData(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native requester that raises `OnRequestData`; its instance comes from
	/// `ObjectDataRequesterFactory.Get()`.
	/// </summary>
	public class ObjectDataRequester
	{
		public event RequestDataCallback OnRequestData
		{
			add
			{
				// `RequestDataMap.Create` turns the managed delegate into a native handler handle.
				// That handle is appended to the native event, and then this local reference is
				// released.
				System.IntPtr tmp_handler = RequestDataMap.Create(value);
				Djinee.ObjectDataRequester_OnRequestData_Append_DjineeRequestDataHandler(instance, tmp_handler);
				Djinee.RequestDataHandler_Release(tmp_handler);
			}
			remove
			{
				// Looks up the handler handle previously made for the same delegate. If none
				// exists (the delegate was never added), the remove is a silent no-op.
				System.IntPtr tmp_handler = RequestDataMap.TryGetHandler(value);
				if (System.IntPtr.Zero != tmp_handler)
				{
					Djinee.ObjectDataRequester_OnRequestData_Remove_DjineeRequestDataHandler(instance, tmp_handler);
				}
			}
		}
		
		public static BradaTo.SDK.ObjectDataRequester.ObjectDataRequesterFactory Factory
		{
			get
			{
				BradaTo.SDK.ObjectDataRequester.ObjectDataRequesterFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.ObjectDataRequester.ObjectDataRequesterFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal ObjectDataRequester(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~ObjectDataRequester()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.ObjectDataRequester_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.ObjectDataRequester.ObjectDataRequesterFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class ObjectDataRequesterFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.ObjectDataRequester>
		{
			/// <summary>
			/// Asks native code for an instance, then routes the handle through the static
			/// `Factory` (this same singleton) using the ownership-reporting `Get` overload. A zero
			/// handle yields null.
			/// </summary>
			public BradaTo.SDK.ObjectDataRequester Get()
			{
				System.IntPtr tmp_internal_ret = Djinee.ObjectDataRequester_Factory_Get();
				bool tmp_transferOwnership_ret = false;
				BradaTo.SDK.ObjectDataRequester param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.ObjectDataRequester.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
				if(tmp_transferOwnership_ret)
				{
				   BradaTo.SDK.Djinee.ObjectDataRequester_Release(tmp_internal_ret);
				}
				
				return param;
			}
			/// <summary>
			/// Builds the wrapper for a non-zero handle; the constructor repeats the same non-zero
			/// check.
			/// </summary>
			internal override BradaTo.SDK.ObjectDataRequester CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.ObjectDataRequester(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native resource manager whose `OnRequestResource` event is bridged through
	/// `RequestResourceMap`, the same way `ObjectDataRequester` bridges its event.
	/// </summary>
	public class ResourceManager
	{
		public event RequestResourceCallback OnRequestResource
		{
			add
			{
				// The delegate becomes a native handler handle, is appended to this manager's
				// native event, and then the local handle is released.
				System.IntPtr tmp_handler = RequestResourceMap.Create(value);
				Djinee.ResourceManager_OnRequestResource_Append_DjineeRequestResourceHandler(instance, tmp_handler);
				Djinee.RequestResourceHandler_Release(tmp_handler);
			}
			remove
			{
				// A delegate with no recorded handler handle causes no native call.
				System.IntPtr tmp_handler = RequestResourceMap.TryGetHandler(value);
				if (System.IntPtr.Zero != tmp_handler)
				{
					Djinee.ResourceManager_OnRequestResource_Remove_DjineeRequestResourceHandler(instance, tmp_handler);
				}
			}
		}
		
		public static BradaTo.SDK.ResourceManager.ResourceManagerFactory Factory
		{
			get
			{
				BradaTo.SDK.ResourceManager.ResourceManagerFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.ResourceManager.ResourceManagerFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal ResourceManager(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~ResourceManager()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.ResourceManager_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.ResourceManager.ResourceManagerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class ResourceManagerFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.ResourceManager>
		{
			/// <summary>
			/// Obtains the native instance and wraps it through `Factory`. If ownership is reported
			/// as transferred, the extra handle reference is released before returning.
			/// </summary>
			public BradaTo.SDK.ResourceManager Get()
			{
				System.IntPtr tmp_internal_ret = Djinee.ResourceManager_Factory_Get();
				bool tmp_transferOwnership_ret = false;
				BradaTo.SDK.ResourceManager param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.ResourceManager.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
				if(tmp_transferOwnership_ret)
				{
				   BradaTo.SDK.Djinee.ResourceManager_Release(tmp_internal_ret);
				}
				
				return param;
			}
			internal override BradaTo.SDK.ResourceManager CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.ResourceManager(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native domain-object request. It exposes identity (`GetObjectID`, `GetGuid`), update
	/// state (`IsUpToDate`, `TryUpdate`, `Invalidate`) and typed views through paired
	/// `IsType_`/`AsType_` methods.
	/// </summary>
	public class RequestDomainObject
	{
		public void RegisterComponent(BradaTo.SDK.PredefinedComponentType component)
		{
			// The enum travels to native code as its underlying int value.
			int tmp_component = (int) component;
			Djinee.RequestDomainObject_RegisterComponent_PredefinedComponentType(instance,tmp_component);
			System.GC.KeepAlive(this);
			
		}
		
		public BradaTo.SDK.ObjectID GetObjectID()
		{
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_GetObjectID(instance);
			// `ObjectID` has no ownership-reporting factory, so the returned handle is wrapped
			// directly and the new wrapper's finalizer releases it.
			BradaTo.SDK.ObjectID param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.ObjectID(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.Guid GetGuid()
		{
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_GetGuid(instance);
			// `Guid` is wrapped directly with `new` like `ObjectID`, so the resulting wrapper owns
			// the returned handle.
			BradaTo.SDK.Guid param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.Guid(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public bool CanImport()
		{
			bool param = Djinee.RequestDomainObject_CanImport(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public bool IsUpToDate()
		{
			bool param = Djinee.RequestDomainObject_IsUpToDate(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		/// <summary>
		/// Returns the native result unchanged; the meaning of false is decided entirely on the
		/// native side.
		/// </summary>
		public bool TryUpdate()
		{
			bool param = Djinee.RequestDomainObject_TryUpdate(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public void Invalidate()
		{
			Djinee.RequestDomainObject_Invalidate(instance);
			System.GC.KeepAlive(this);
			
		}
		
		/// <summary>
		/// Pair this test with `AsType_CompProperties`: the cast method wraps whatever handle
		/// native code returns and yields null for a zero handle.
		/// </summary>
		public bool IsType_CompProperties()
		{
			bool param = Djinee.RequestDomainObject_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.CompProperties AsType_CompProperties()
		{
			// The typed view comes back as its own native handle and is wrapped through
			// `CompProperties.Factory`, so it has an independent wrapper and finalizer.
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_AsType_CompProperties(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.CompProperties param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.CompProperties.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.CompProperties_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public bool IsType_DomainObject()
		{
			bool param = Djinee.RequestDomainObject_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.DomainObject AsType_DomainObject()
		{
			// Same pattern as the other `AsType_` methods: a zero handle becomes null; otherwise
			// `DomainObject.Factory` wraps it and may ask for an immediate release of the raw
			// reference.
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_AsType_DomainObject(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.DomainObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.DomainObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.DomainObject_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public bool IsType_CompUpdatable()
		{
			bool param = Djinee.RequestDomainObject_IsType_CompUpdatable(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
		{
			// The `CompUpdatable` view is wrapped by its own factory. A zero native result gives
			// null rather than an exception.
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_AsType_CompUpdatable(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.CompUpdatable param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.CompUpdatable.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.CompUpdatable_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public bool IsType_CompAreaObject()
		{
			bool param = Djinee.RequestDomainObject_IsType_CompAreaObject(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.CompAreaObject AsType_CompAreaObject()
		{
			// Wraps the `CompAreaObject` view through its factory and releases the raw handle when
			// the factory reports a transfer.
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_AsType_CompAreaObject(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.CompAreaObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.CompAreaObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.CompAreaObject_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		
		public bool IsType_CompMeshObject()
		{
			bool param = Djinee.RequestDomainObject_IsType_CompMeshObject(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.CompMeshObject AsType_CompMeshObject()
		{
			// Wraps the `CompMeshObject` view; release and null handling match the other typed
			// casts.
			System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_AsType_CompMeshObject(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.CompMeshObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.CompMeshObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.CompMeshObject_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public static BradaTo.SDK.RequestDomainObject.RequestDomainObjectFactory Factory
		{
			get
			{
				BradaTo.SDK.RequestDomainObject.RequestDomainObjectFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.RequestDomainObject.RequestDomainObjectFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal RequestDomainObject(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~RequestDomainObject()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.RequestDomainObject_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.RequestDomainObject.RequestDomainObjectFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class RequestDomainObjectFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RequestDomainObject>
		{
			
			/// <summary>
			/// Creates a request from an id, name, description and optional data requester. The
			/// first three must be non-null because their `instance` fields are read directly; a
			/// null `dataRequester` is passed as `IntPtr.Zero`.
			/// </summary>
			public BradaTo.SDK.RequestDomainObject Get(BradaTo.SDK.Guid domainObjectID, BradaTo.SDK.UString name, BradaTo.SDK.UString description, BradaTo.SDK.ObjectDataRequester dataRequester)
			{
				System.IntPtr tmp_domainObjectID = domainObjectID.instance;
				System.IntPtr tmp_name = name.instance;
				System.IntPtr tmp_description = description.instance;
				System.IntPtr tmp_dataRequester = dataRequester == null? System.IntPtr.Zero : dataRequester.instance;
				// All four handles are gathered before the native call so that the `KeepAlive`
				// calls below cover the whole call.
				System.IntPtr tmp_internal_ret = Djinee.RequestDomainObject_Factory_Get_Guid_UString_UString_ObjectDataRequester(tmp_domainObjectID,tmp_name,tmp_description,tmp_dataRequester);
				bool tmp_transferOwnership_ret = false;
				BradaTo.SDK.RequestDomainObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.RequestDomainObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
				if(tmp_transferOwnership_ret)
				{
				   BradaTo.SDK.Djinee.RequestDomainObject_Release(tmp_internal_ret);
				}
				// Keeps each argument wrapper alive past the native call; otherwise their
				// finalizers could release the handles while native code is still reading them.
				System.GC.KeepAlive(domainObjectID);
				System.GC.KeepAlive(name);
				System.GC.KeepAlive(description);
				if(dataRequester != null)
				System.GC.KeepAlive(dataRequester);
				
				return param;
			}
			internal override BradaTo.SDK.RequestDomainObject CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.RequestDomainObject(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native resource request: code reads the requested id and type and answers by handing
	/// in a stream through `SetResourceData`.
	/// </summary>
	public class RequestResource
	{
		public BradaTo.SDK.UString GetResourceId()
		{
			System.IntPtr tmp_internal_ret = Djinee.RequestResource_GetResourceId(instance);
			BradaTo.SDK.UString param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.UString(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.KorFinResourceElementType GetResourceType()
		{
			// The cast to `KorFinResourceElementType` is unchecked, so unknown native values pass
			// through as unnamed enum values.
			int param_internal = (int) Djinee.RequestResource_GetResourceType(instance);
			BradaTo.SDK.KorFinResourceElementType param = (BradaTo.SDK.KorFinResourceElementType) param_internal;
			System.GC.KeepAlive(this);
			return param;	
		}
		
		public void SetResourceData(BradaTo.SDK.Stream stream)
		{
			// A null stream is sent as `IntPtr.Zero`, and `KeepAlive` is skipped for it because no
			// wrapper exists.
			System.IntPtr tmp_stream = stream == null? System.IntPtr.Zero : stream.instance;
			Djinee.RequestResource_SetResourceData_Stream(instance,tmp_stream);
			System.GC.KeepAlive(this);
			if(stream != null)
			System.GC.KeepAlive(stream);
			
		}
		
		public static BradaTo.SDK.RequestResource.RequestResourceFactory Factory
		{
			get
			{
				BradaTo.SDK.RequestResource.RequestResourceFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.RequestResource.RequestResourceFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal RequestResource(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~RequestResource()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.RequestResource_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.RequestResource.RequestResourceFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class RequestResourceFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RequestResource>
		{
			internal override BradaTo.SDK.RequestResource CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.RequestResource(native);
			}
		}
	}

	/// <summary>
	/// Wraps a native object identifier. It has no singleton factory: handles are wrapped with
	/// `new`, and `Factory.Get()` creates a default instance.
	/// </summary>
	public class ObjectID
	{
		public BradaTo.SDK.ObjectType GetObjectType()
		{
			// `ObjectType` goes through its factory and may need the raw handle released, unlike
			// the `Guid` returned by `GetInstanceID`, which is wrapped directly.
			System.IntPtr tmp_internal_ret = Djinee.ObjectID_GetObjectType(instance);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.ObjectType param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.ObjectType.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.ObjectType_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public BradaTo.SDK.Guid GetInstanceID()
		{
			System.IntPtr tmp_internal_ret = Djinee.ObjectID_GetInstanceID(instance);
			BradaTo.SDK.Guid param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.Guid(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		/// <summary>
		/// Returns the native comparison's int. Both arguments must be non-null because `instance`
		/// is read from each before the call.
		/// </summary>
		public static int Compare(BradaTo.SDK.ObjectID lhs, BradaTo.SDK.ObjectID rhs)
		{
			System.IntPtr tmp_lhs = lhs.instance;
			System.IntPtr tmp_rhs = rhs.instance;
			int param = Djinee.ObjectID_Compare_ObjectID_ObjectID(tmp_lhs,tmp_rhs);
			System.GC.KeepAlive(lhs);
			System.GC.KeepAlive(rhs);
			return param;
		}
		
		/// <summary>
		/// Equality is decided natively on the two handles, not by comparing the managed wrappers,
		/// so two different wrappers can compare equal.
		/// </summary>
		public static bool IsEqual(BradaTo.SDK.ObjectID lhs, BradaTo.SDK.ObjectID rhs)
		{
			System.IntPtr tmp_lhs = lhs.instance;
			System.IntPtr tmp_rhs = rhs.instance;
			bool param = Djinee.ObjectID_IsEqual_ObjectID_ObjectID(tmp_lhs,tmp_rhs);
			System.GC.KeepAlive(lhs);
			System.GC.KeepAlive(rhs);
			return param;
		}
		
		/// <summary>
		/// Static and takes no wrappers, so no `KeepAlive` is needed. A zero handle gives null
		/// rather than an empty id.
		/// </summary>
		public static BradaTo.SDK.ObjectID GetEmpty()
		{
			System.IntPtr tmp_internal_ret = Djinee.ObjectID_GetEmpty();
			BradaTo.SDK.ObjectID param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.ObjectID(tmp_internal_ret);
			
			return param;
		}
		
		/// <summary>
		/// Asks native code whether this id is the empty one; that test is separate from a null
		/// reference from `GetEmpty`.
		/// </summary>
		public bool IsEmpty()
		{
			bool param = Djinee.ObjectID_IsEmpty(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal ObjectID(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~ObjectID()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.ObjectID_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Static helper, not a singleton: every `Get` call creates a fresh native default
		/// instance.
		/// </summary>
		public static class Factory
		{
			public static BradaTo.SDK.ObjectID Get()
			{
				System.IntPtr tmp_internal_ret = Djinee.ObjectID_DefaultCTR();
				// No zero check comes before `new`, so a zero native result trips the
				// constructor's assertion instead of producing null.
				BradaTo.SDK.ObjectID param = new BradaTo.SDK.ObjectID(tmp_internal_ret);
				return param;
			}
		}
	}
	/// <summary>
	/// Wraps a native hit-test segment whose front and back world points and screen mouse position
	/// are set one at a time; each setter requires a non-null point.
	/// </summary>
	public class HitTestLineSegment
	{
		public void SetFrontInWorld(BradaTo.SDK.PointD3 frontInWorld)
		{
			System.IntPtr tmp_frontInWorld = frontInWorld.instance;
			Djinee.HitTestLineSegment_SetFrontInWorld_PointD3(instance,tmp_frontInWorld);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(frontInWorld);
			
		}
		
		public void SetBackInWorld(BradaTo.SDK.PointD3 backInWorld)
		{
			System.IntPtr tmp_backInWorld = backInWorld.instance;
			Djinee.HitTestLineSegment_SetBackInWorld_PointD3(instance,tmp_backInWorld);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(backInWorld);
			
		}
		
		public void SetMouseInScreen(BradaTo.SDK.PointD2 mouseInScreen)
		{
			System.IntPtr tmp_mouseInScreen = mouseInScreen.instance;
			Djinee.HitTestLineSegment_SetMouseInScreen_PointD2(instance,tmp_mouseInScreen);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(mouseInScreen);
			
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal HitTestLineSegment(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~HitTestLineSegment()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.HitTestLineSegment_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public static class Factory
		{
			public static BradaTo.SDK.HitTestLineSegment Get()
			{
				// Each call creates a new default native segment; a zero result fails the
				// constructor's assertion.
				System.IntPtr tmp_internal_ret = Djinee.HitTestLineSegment_DefaultCTR();
				BradaTo.SDK.HitTestLineSegment param = new BradaTo.SDK.HitTestLineSegment(tmp_internal_ret);
				return param;
			}
		}
	}
	/// <summary>
	/// Native array of `ObjectID` values exposed as an enumerable; items are fetched one native
	/// call at a time.
	/// </summary>
	public class Array_ObjectID : System.Collections.Generic.IEnumerable<BradaTo.SDK.ObjectID>
	{
		
		public System.Collections.Generic.IEnumerator<BradaTo.SDK.ObjectID> GetEnumerator() {
			// `Size()` is read once when enumeration starts, so items added afterwards are not
			// visited; each step calls `GetAt`. For example, if `Size()` returns 3, indices 0, 1
			// and 2 are fetched lazily.
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
				yield return GetAt(i);
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		
		public int Size()
		{
			int param = Djinee.Array_ObjectID_Size(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.ObjectID GetAt(int index)
		{
			System.IntPtr tmp_internal_ret = Djinee.Array_ObjectID_GetAt_IndexT(instance,index);
			// Each `GetAt` call wraps the returned handle in a new `ObjectID`, so reading the same
			// index twice yields two separate wrappers.
			BradaTo.SDK.ObjectID param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.ObjectID(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public void Add(BradaTo.SDK.ObjectID newItem)
		{
			// `newItem` must be non-null; a null item throws before the native call.
			System.IntPtr tmp_newItem = newItem.instance;
			Djinee.Array_ObjectID_Add_ObjectID(instance,tmp_newItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newItem);
			
		}
		
		public void Clear()
		{
			// Only `this` needs to stay alive; no element wrapper is passed.
			Djinee.Array_ObjectID_Clear(instance);
			System.GC.KeepAlive(this);
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal Array_ObjectID(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~Array_ObjectID()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.Array_ObjectID_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public static class Factory
		{
			public static BradaTo.SDK.Array_ObjectID Get()
			{
				System.IntPtr tmp_internal_ret = Djinee.Array_ObjectID_DefaultCTR();
				BradaTo.SDK.Array_ObjectID param = new BradaTo.SDK.Array_ObjectID(tmp_internal_ret);
				return param;
			}
		}
	}
	/// <summary>
	/// Native array of folder objects. Unlike `Array_ObjectID`, elements go through
	/// `FolderObject.Factory`, and a null element may be added.
	/// </summary>
	public class Array_FolderObject : System.Collections.Generic.IEnumerable<BradaTo.SDK.FolderObject>
	{
		
		public System.Collections.Generic.IEnumerator<BradaTo.SDK.FolderObject> GetEnumerator() {
			// Size is sampled once at the start, as in `Array_ObjectID`; a shrinking array during
			// enumeration leaves later `GetAt` calls to the native side.
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
				yield return GetAt(i);
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		
		
		public int Size()
		{
			int param = Djinee.Array_FolderObject_Size(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.FolderObject GetAt(int index)
		{
			System.IntPtr tmp_internal_ret = Djinee.Array_FolderObject_GetAt_IndexT(instance,index);
			bool tmp_transferOwnership_ret = false;
			// A zero handle for an index yields null in the enumeration; otherwise the factory
			// wraps it and may report that the raw reference must be released.
			BradaTo.SDK.FolderObject param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.FolderObject.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.FolderObject_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(this);
			
			return param;
		}
		
		public void Add(BradaTo.SDK.FolderObject newItem)
		{
			// A null `newItem` is forwarded as `IntPtr.Zero`, and `KeepAlive` runs only for a real
			// wrapper.
			System.IntPtr tmp_newItem = newItem == null? System.IntPtr.Zero : newItem.instance;
			Djinee.Array_FolderObject_Add_FolderObject(instance,tmp_newItem);
			System.GC.KeepAlive(this);
			if(newItem != null)
			System.GC.KeepAlive(newItem);
			
		}
		
		public void Clear()
		{
			Djinee.Array_FolderObject_Clear(instance);
			System.GC.KeepAlive(this);
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal Array_FolderObject(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~Array_FolderObject()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.Array_FolderObject_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public static class Factory
		{
			public static BradaTo.SDK.Array_FolderObject Get()
			{
				System.IntPtr tmp_internal_ret = Djinee.Array_FolderObject_DefaultCTR();
				BradaTo.SDK.Array_FolderObject param = new BradaTo.SDK.Array_FolderObject(tmp_internal_ret);
				return param;
			}
		}
	}
	/// <summary>
	/// Wraps a native progress handle that is started with a label and step count and advanced by
	/// `DoStep`.
	/// </summary>
	public class Progress
	{
		/// <summary>
		/// `str` must be non-null. The returned handle is wrapped through `Progress.Factory`, and
		/// only `str` needs to be kept alive because the method is static.
		/// </summary>
		public static BradaTo.SDK.Progress Start(BradaTo.SDK.UString str, int numSteps)
		{
			System.IntPtr tmp_str = str.instance;
			System.IntPtr tmp_internal_ret = Djinee.Progress_Start_UString_SizeT(tmp_str,numSteps);
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.Progress param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.Progress.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.Progress_Release(tmp_internal_ret);
			}
			System.GC.KeepAlive(str);
			
			return param;
		}
		
		public void DoStep()
		{
			Djinee.Progress_DoStep(instance);
			System.GC.KeepAlive(this);
			
		}
		
		/// <summary>
		/// Advances one step with a message; `message` must be non-null because its handle is read
		/// directly.
		/// </summary>
		public void DoStep(BradaTo.SDK.UString message)
		{
			System.IntPtr tmp_message = message.instance;
			Djinee.Progress_DoStep_UString(instance,tmp_message);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(message);
			
		}
		
		public static BradaTo.SDK.Progress.ProgressFactory Factory
		{
			get
			{
				BradaTo.SDK.Progress.ProgressFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.Progress.ProgressFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal Progress(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~Progress()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.Progress_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.Progress.ProgressFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class ProgressFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.Progress>
		{
			internal override BradaTo.SDK.Progress CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.Progress(native);
			}
		}
	}
	/// <summary>
	/// Wraps a native progress stack that raises `OnPropertyChanged` and `OnProgress`; each event
	/// is bridged through its own static map.
	/// </summary>
	public class ProgressStack
	{
		public event BradaTo.SDK.PropertyChangedCallback OnPropertyChanged
		{
			add
			{
				// The delegate is turned into a native handler handle, appended to this stack, and
				// then the local handle reference is released.
				System.IntPtr tmp_handler = BradaTo.SDK.PropertyChangedMap.Create(value);
				Djinee.ProgressStack_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, tmp_handler);
				Djinee.PropertyChangedHandler_Release(tmp_handler);
			}
			remove
			{
				// Removing an unknown delegate finds no handle and makes no native call.
				System.IntPtr tmp_handler = BradaTo.SDK.PropertyChangedMap.TryGetHandler(value);
				if (System.IntPtr.Zero != tmp_handler)
				{
					Djinee.ProgressStack_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, tmp_handler);
				}
			}
		}
		
		public event BradaTo.SDK.ProgressCallback OnProgress
		{
			add
			{
				// Same bridge as `OnPropertyChanged`, but through `ProgressMap` and the progress
				// handler release call.
				System.IntPtr tmp_handler = BradaTo.SDK.ProgressMap.Create(value);
				Djinee.ProgressStack_OnProgress_Append_DjineeProgressHandler(instance, tmp_handler);
				Djinee.ProgressHandler_Release(tmp_handler);
			}
			remove
			{
				System.IntPtr tmp_handler = BradaTo.SDK.ProgressMap.TryGetHandler(value);
				if (System.IntPtr.Zero != tmp_handler)
				{
					Djinee.ProgressStack_OnProgress_Remove_DjineeProgressHandler(instance, tmp_handler);
				}
			}
		}
		
		/// <summary>
		/// Static accessor: each call wraps the native result anew through `Factory`, and a zero
		/// handle gives null.
		/// </summary>
		public static BradaTo.SDK.ProgressStack Instance()
		{
			System.IntPtr tmp_internal_ret = Djinee.ProgressStack_Instance();
			bool tmp_transferOwnership_ret = false;
			BradaTo.SDK.ProgressStack param = System.IntPtr.Zero == tmp_internal_ret ? null : BradaTo.SDK.ProgressStack.Factory.Get(out tmp_transferOwnership_ret, tmp_internal_ret);
			if(tmp_transferOwnership_ret)
			{
			   BradaTo.SDK.Djinee.ProgressStack_Release(tmp_internal_ret);
			}
			
			return param;
		}
		
		public double GetOverallProgress()
		{
			double param = Djinee.ProgressStack_GetOverallProgress(instance);
			System.GC.KeepAlive(this);
			return param;
		}
		
		public BradaTo.SDK.UString GetLayerName(int layerID)
		{
			System.IntPtr tmp_internal_ret = Djinee.ProgressStack_GetLayerName_Int32(instance,layerID);
			BradaTo.SDK.UString param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.UString(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		/// <summary>
		/// Returns the layer id from native code. That id is what `SubmitProgress`, `GetLayerName`
		/// and `PopLayer` take.
		/// </summary>
		public int PushLayer(BradaTo.SDK.UString layerName)
		{
			System.IntPtr tmp_layerName = layerName.instance;
			int param = Djinee.ProgressStack_PushLayer_UString(instance,tmp_layerName);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(layerName);
			return param;
		}
		
		/// <summary>
		/// Passes `min`, `max` and `current` unchanged as ints; any range check is left to native
		/// code. `layerName` must be non-null.
		/// </summary>
		public void SubmitProgress(int layerID, int min, int max, int current, BradaTo.SDK.UString layerName)
		{
			System.IntPtr tmp_layerName = layerName.instance;
			Djinee.ProgressStack_SubmitProgress_Int32_Int32_Int32_Int32_UString(instance,layerID,min,max,current,tmp_layerName);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(layerName);
			
		}
		
		/// <summary>
		/// Takes the id returned by `PushLayer`; nothing here checks that the id is current.
		/// </summary>
		public void PopLayer(int layerID)
		{
			Djinee.ProgressStack_PopLayer_Int32(instance,layerID);
			System.GC.KeepAlive(this);
			
		}
		
		public BradaTo.SDK.UString GetTitle()
		{
			System.IntPtr tmp_internal_ret = Djinee.ProgressStack_GetTitle(instance);
			BradaTo.SDK.UString param = System.IntPtr.Zero == tmp_internal_ret ? null : new BradaTo.SDK.UString(tmp_internal_ret);
			System.GC.KeepAlive(this);
			return param;
		}
		
		/// <summary>
		/// Same lazy check, lock, check creation as the other wrapper factories, with this class's
		/// own `locker`.
		/// </summary>
		public static BradaTo.SDK.ProgressStack.ProgressStackFactory Factory
		{
			get
			{
				BradaTo.SDK.ProgressStack.ProgressStackFactory factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.ProgressStack.ProgressStackFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal ProgressStack(global::System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		~ProgressStack()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.ProgressStack_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.ProgressStack.ProgressStackFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		
		public class ProgressStackFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.ProgressStack>
		{
			/// <summary>
			/// Used by the base factory's `Get` to build a wrapper around a non-zero stack handle.
			/// </summary>
			internal override BradaTo.SDK.ProgressStack CreateManaged(global::System.IntPtr native) {
				BradaTo.SDK.ILog.Assert(System.IntPtr.Zero != native);
				return new BradaTo.SDK.ProgressStack(native);
			}
		}
	}
}
