/*
 * Wraps a native material component handle so managed code can query it. Every method passes the
 * stored handle to a Djinee entry point and turns the result into a bool or a managed wrapper.
 * Each IsType_ method asks whether the handle also supports another component type, and the
 * matching AsType_ method returns that view, or null. A lazily built static factory turns raw
 * handles into CompMaterial wrappers, and the finalizer hands the handle back to the native side.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {
#pragma warning disable 1591

	public class CompMaterial {
		public SDK_Material TryGetMaterial()
		{
			// A zero handle from the native call yields null. Otherwise the material factory maps
			// the handle to a wrapper. If the factory sets found, the returned handle is passed to
			// SDK_Material_Release before returning, so this call keeps no hold on it.
			var __ret = Djinee.CompMaterial_TryGetMaterial(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? SDK_Material.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.SDK_Material_Release(__ret); }
			// KeepAlive keeps this wrapper reachable until the native call has returned, so the
			// finalizer cannot release instance while the call is still using it.
			GC.KeepAlive(this);
			return ret;
		}
		public ObjectID GetObjectID()
		{
			var __ret = Djinee.CompMaterial_GetObjectID(instance);
			// ObjectID is built straight from the handle with new rather than through a factory,
			// so no found check or release step applies here. A zero handle gives null.
			var ret = (IntPtr.Zero != __ret) ? new ObjectID(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public Guid GetGuid()
		{
			var __ret = Djinee.CompMaterial_GetGuid(instance);
			var ret = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompProperties()
		{
			var __ret = Djinee.CompMaterial_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompProperties AsType_CompProperties()
		{
			// Returns null when the native side yields a zero handle. Calling
			// IsType_CompProperties first tells whether the view exists. Every AsType_ method
			// below repeats this map, check found, then release step, each with its target type's
			// factory and release function.
			var __ret = Djinee.CompMaterial_AsType_CompProperties(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompProperties.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompProperties_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_DomainObject()
		{
			var __ret = Djinee.CompMaterial_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public DomainObject AsType_DomainObject()
		{
			var __ret = Djinee.CompMaterial_AsType_DomainObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? DomainObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.DomainObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompUpdatable()
		{
			var __ret = Djinee.CompMaterial_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompUpdatable AsType_CompUpdatable()
		{
			var __ret = Djinee.CompMaterial_AsType_CompUpdatable(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompUpdatable.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompUpdatable_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompBIM()
		{
			var __ret = Djinee.CompMaterial_IsType_CompBIM(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompBIM AsType_CompBIM()
		{
			var __ret = Djinee.CompMaterial_AsType_CompBIM(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompBIM.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompBIM_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompMaterial()
		{
			var __ret = Djinee.CompMaterial_IsType_CompMaterial(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompMaterial AsType_CompMaterial()
		{
			var __ret = Djinee.CompMaterial_AsType_CompMaterial(instance);
			bool found = false;
			// Uses this class's own factory, so the view comes back as a CompMaterial wrapper for
			// the returned handle.
			var ret = (IntPtr.Zero != __ret) ? Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompMaterial_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_BoreholeLayer()
		{
			var __ret = Djinee.CompMaterial_IsType_BoreholeLayer(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public BoreholeLayer AsType_BoreholeLayer()
		{
			var __ret = Djinee.CompMaterial_AsType_BoreholeLayer(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? BoreholeLayer.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.BoreholeLayer_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public static CompMaterialFactory Factory
		{
			get
			{
				// The fast path reads the field without the lock. Only while it is still null is
				// the write lock taken and the field checked again, so concurrent first callers
				// all get the single factory that gets created.
				var factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new CompMaterialFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		/// <summary>
		/// Raw native handle owned by this wrapper. Zero means there is none, or it has already
		/// been released.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal CompMaterial(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CompMaterial()
		{
			// The finalizer releases the handle once and zeroes it, so running this body again
			// does nothing.
			if(IntPtr.Zero != instance)
			{
				Djinee.CompMaterial_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static CompMaterialFactory factoryInstance = null;
		private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class CompMaterialFactory : DjineeFactory<CompMaterial>
		{
			internal override CompMaterial CreateManaged(System.IntPtr native)
			{
				// Only non-zero handles may become wrappers, which is the same rule the
				// constructor asserts.
				ILog.Assert(IntPtr.Zero != native);
				return new CompMaterial(native);
			}
		}
	}

#pragma warning restore 1591
}
