/*
 * Wraps a native component that yields shape geometry. TryGetShapes fills a managed
 * Array_ShapeGeometry with the shapes, and the other methods give the object's id and guid.
 * IsType_ and AsType_ pairs check for and return other views of the handle, including iso
 * generator, 3D geometry and omni objects. Each method forwards the stored handle to Djinee and
 * then calls GC.KeepAlive so the finalizer cannot release the handle mid-call. A static factory,
 * created once under a lock, builds wrappers from handles, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {
#pragma warning disable 1591

	public class CompShapeObject {
		public bool TryGetShapes(out Array_ShapeGeometry aimShapes)
		{
			// The out array is always a new Array_ShapeGeometry, even when the native call fails.
			// The bool result, not the array, tells whether shapes were written.
			aimShapes = Array_ShapeGeometry.Factory.Get();
			var __0 = aimShapes.instance;
			var __ret = Djinee.CompShapeObject_TryGetShapes_Array_ShapeGeometry(instance, ref __0);
			GC.KeepAlive(this);
			// The array is kept alive too, because only its handle was passed to native code.
			GC.KeepAlive(aimShapes);
			return __ret;
		}
		public ObjectID GetObjectID()
		{
			var __ret = Djinee.CompShapeObject_GetObjectID(instance);
			var ret = (IntPtr.Zero != __ret) ? new ObjectID(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public Guid GetGuid()
		{
			var __ret = Djinee.CompShapeObject_GetGuid(instance);
			// Guid here is the SDK wrapper built from a native handle, which is why the result can
			// be null when the handle is zero.
			var ret = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompProperties()
		{
			var __ret = Djinee.CompShapeObject_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompProperties AsType_CompProperties()
		{
			var __ret = Djinee.CompShapeObject_AsType_CompProperties(instance);
			bool found = false;
			// A zero handle gives null. When the CompProperties factory sets found, the handle
			// from this call is released before returning. Every AsType_ method in this class does
			// the same with its own factory and release function.
			var ret = (IntPtr.Zero != __ret) ? CompProperties.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompProperties_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_DomainObject()
		{
			var __ret = Djinee.CompShapeObject_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public DomainObject AsType_DomainObject()
		{
			var __ret = Djinee.CompShapeObject_AsType_DomainObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? DomainObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.DomainObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompUpdatable()
		{
			var __ret = Djinee.CompShapeObject_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompUpdatable AsType_CompUpdatable()
		{
			var __ret = Djinee.CompShapeObject_AsType_CompUpdatable(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompUpdatable.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompUpdatable_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompShapeObject()
		{
			var __ret = Djinee.CompShapeObject_IsType_CompShapeObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompShapeObject AsType_CompShapeObject()
		{
			var __ret = Djinee.CompShapeObject_AsType_CompShapeObject(instance);
			bool found = false;
			// This method uses this class's own Factory, so a CompShapeObject view comes back as a
			// CompShapeObject wrapper.
			var ret = (IntPtr.Zero != __ret) ? Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompShapeObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_IsoGeneratorObject()
		{
			var __ret = Djinee.CompShapeObject_IsType_IsoGeneratorObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public IsoGeneratorObject AsType_IsoGeneratorObject()
		{
			var __ret = Djinee.CompShapeObject_AsType_IsoGeneratorObject(instance);
			bool found = false;
			// The handle goes through the IsoGeneratorObject factory and is released with
			// IsoGeneratorObject_Release when found is set. As with the other AsType_ methods, the
			// result is null when the native side returns zero.
			var ret = (IntPtr.Zero != __ret) ? IsoGeneratorObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.IsoGeneratorObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompGeometry3DObject()
		{
			var __ret = Djinee.CompShapeObject_IsType_CompGeometry3DObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompGeometry3DObject AsType_CompGeometry3DObject()
		{
			var __ret = Djinee.CompShapeObject_AsType_CompGeometry3DObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompGeometry3DObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompGeometry3DObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_OmniObject()
		{
			var __ret = Djinee.CompShapeObject_IsType_OmniObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public OmniObject AsType_OmniObject()
		{
			var __ret = Djinee.CompShapeObject_AsType_OmniObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? OmniObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.OmniObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public static CompShapeObjectFactory Factory
		{
			get
			{
				// Reading the field first avoids taking the lock once the factory exists. The
				// second null check inside the write lock stops two first callers from each
				// creating a factory.
				var factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new CompShapeObjectFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		/// <summary>
		/// The handle this wrapper owns. Zero marks a wrapper whose handle was released.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal CompShapeObject(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CompShapeObject()
		{
			// The finalizer releases the handle at most once, because it zeroes the field after
			// the release.
			if(IntPtr.Zero != instance)
			{
				Djinee.CompShapeObject_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static CompShapeObjectFactory factoryInstance = null;
		private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class CompShapeObjectFactory : DjineeFactory<CompShapeObject>
		{
			internal override CompShapeObject CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CompShapeObject(native);
			}
		}
	}

#pragma warning restore 1591
}
