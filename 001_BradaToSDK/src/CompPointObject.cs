/*
 * Wraps a native point-object component handle. TryGetPoint reads the object's point into a
 * managed PointD3, and the other methods report its id and guid or offer views of it as
 * CompProperties or DomainObject. Each call forwards the stored handle to Djinee and keeps the
 * wrapper alive across the call. The lazily built factory and the finalizer manage how wrappers
 * are created and released.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {
#pragma warning disable 1591

	public class CompPointObject {
		public bool TryGetPoint(out PointD3 aimPoint)
		{
			// A fresh PointD3 from the parameterless factory Get is always assigned to the out
			// parameter, even when the native call returns false. Callers must therefore check the
			// result before trusting aimPoint. The PointD3's handle is passed by ref for the
			// native side to fill.
			aimPoint = PointD3.Factory.Get();
			var __0 = aimPoint.instance;
			var __ret = Djinee.CompPointObject_TryGetPoint_PointD3(instance, ref __0);
			GC.KeepAlive(this);
			// aimPoint is kept alive as well, since only its raw handle was handed to native code.
			GC.KeepAlive(aimPoint);
			return __ret;
		}
		public ObjectID GetObjectID()
		{
			var __ret = Djinee.CompPointObject_GetObjectID(instance);
			var ret = (IntPtr.Zero != __ret) ? new ObjectID(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public Guid GetGuid()
		{
			var __ret = Djinee.CompPointObject_GetGuid(instance);
			var ret = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompProperties()
		{
			var __ret = Djinee.CompPointObject_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompProperties AsType_CompProperties()
		{
			var __ret = Djinee.CompPointObject_AsType_CompProperties(instance);
			bool found = false;
			// A zero handle gives null. When the factory sets found, the returned handle is
			// released here, the same as in the other AsType_ methods.
			var ret = (IntPtr.Zero != __ret) ? CompProperties.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompProperties_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_DomainObject()
		{
			var __ret = Djinee.CompPointObject_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public DomainObject AsType_DomainObject()
		{
			var __ret = Djinee.CompPointObject_AsType_DomainObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? DomainObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.DomainObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public static CompPointObjectFactory Factory
		{
			get
			{
				// This is the same double-checked creation under the write lock as the other
				// wrappers, so only one factory instance is ever stored.
				var factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new CompPointObjectFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		internal IntPtr instance = IntPtr.Zero;
		internal CompPointObject(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CompPointObject()
		{
			// The finalizer releases the native handle once and zeroes it.
			if(IntPtr.Zero != instance)
			{
				Djinee.CompPointObject_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static CompPointObjectFactory factoryInstance = null;
		private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class CompPointObjectFactory : DjineeFactory<CompPointObject>
		{
			internal override CompPointObject CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CompPointObject(native);
			}
		}
	}

#pragma warning restore 1591
}
