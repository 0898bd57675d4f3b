/*
 * Wraps a native Delaunay surface object. It exposes the object's id and guid, thin pass-throughs
 * for import and update state, and IsType_ and AsType_ pairs for other views of the same handle.
 * Every method forwards the stored handle to Djinee and keeps the wrapper alive across the call.
 * The nested factory can also look up or create a surface from a Guid and a UString name, and it
 * maps the resulting handle to a wrapper in the same way the AsType_ methods do. The finalizer
 * releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {
#pragma warning disable 1591

	public class DelaunaySurfaceObject {
		public ObjectID GetObjectID()
		{
			var __ret = Djinee.DelaunaySurfaceObject_GetObjectID(instance);
			var ret = (IntPtr.Zero != __ret) ? new ObjectID(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public Guid GetGuid()
		{
			var __ret = Djinee.DelaunaySurfaceObject_GetGuid(instance);
			var ret = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public bool CanImport()
		{
			// The native answer is returned unchanged. Nothing is cached on the managed side, so
			// each call asks the native object again.
			var __ret = Djinee.DelaunaySurfaceObject_CanImport(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public bool IsUpToDate()
		{
			var __ret = Djinee.DelaunaySurfaceObject_IsUpToDate(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public bool TryUpdate()
		{
			// The result of the update attempt is returned as given by the native side. IsUpToDate
			// and Invalidate likewise just forward to the native object.
			var __ret = Djinee.DelaunaySurfaceObject_TryUpdate(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public void Invalidate()
		{
			Djinee.DelaunaySurfaceObject_Invalidate(instance);
			GC.KeepAlive(this);
		}
		public bool IsType_CompProperties()
		{
			var __ret = Djinee.DelaunaySurfaceObject_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompProperties AsType_CompProperties()
		{
			var __ret = Djinee.DelaunaySurfaceObject_AsType_CompProperties(instance);
			bool found = false;
			// A zero handle gives null. When the factory sets found, the handle returned by this
			// call is released at once. The other AsType_ methods in this class follow the same
			// steps with their own factory and release function.
			var ret = (IntPtr.Zero != __ret) ? CompProperties.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompProperties_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_DomainObject()
		{
			var __ret = Djinee.DelaunaySurfaceObject_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public DomainObject AsType_DomainObject()
		{
			var __ret = Djinee.DelaunaySurfaceObject_AsType_DomainObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? DomainObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.DomainObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompMeshObject()
		{
			var __ret = Djinee.DelaunaySurfaceObject_IsType_CompMeshObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompMeshObject AsType_CompMeshObject()
		{
			var __ret = Djinee.DelaunaySurfaceObject_AsType_CompMeshObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompMeshObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompMeshObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompUpdatable()
		{
			var __ret = Djinee.DelaunaySurfaceObject_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompUpdatable AsType_CompUpdatable()
		{
			var __ret = Djinee.DelaunaySurfaceObject_AsType_CompUpdatable(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompUpdatable.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompUpdatable_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public static DelaunaySurfaceObjectFactory Factory
		{
			get
			{
				// This is the same double-checked creation under the write lock, so one factory
				// instance is shared by all callers.
				var factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new DelaunaySurfaceObjectFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		/// <summary>
		/// Native handle owned by this wrapper. It is zero only after the finalizer has released
		/// it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal DelaunaySurfaceObject(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~DelaunaySurfaceObject()
		{
			// The finalizer releases the handle once and zeroes it.
			if(IntPtr.Zero != instance)
			{
				Djinee.DelaunaySurfaceObject_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static DelaunaySurfaceObjectFactory factoryInstance = null;
		private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class DelaunaySurfaceObjectFactory : DjineeFactory<DelaunaySurfaceObject>
		{
			public DelaunaySurfaceObject Get(Guid id, UString name)
			{
				// Only the raw handles of id and name are passed on, so a null id or name throws
				// NullReferenceException here before any native call is made.
				var __0 = id.instance;
				var __1 = name.instance;
				var __ret = Djinee.DelaunaySurfaceObject_Factory_Get_Guid_UString(__0, __1);
				bool found = false;
				// The new handle is mapped through the outer class's factory. A zero handle gives
				// null, and when found is set the handle from this call is released.
				var ret = (IntPtr.Zero != __ret) ? DelaunaySurfaceObject.Factory.Get(out found, __ret) : null;
				if(found) { Djinee.DelaunaySurfaceObject_Release(__ret); }
				// id and name are kept alive until after the native call, since it used only their
				// handles.
				GC.KeepAlive(id);
				GC.KeepAlive(name);
				return ret;
			}
			internal override DelaunaySurfaceObject CreateManaged(System.IntPtr native)
			{
				// Only non-zero handles are wrapped, which matches the constructor's assertion.
				ILog.Assert(IntPtr.Zero != native);
				return new DelaunaySurfaceObject(native);
			}
		}
	}

#pragma warning restore 1591
}
