/*
 * Wraps a native component that supplies a set of points. TryGetPoints copies those points into a
 * managed PointD3Array, and the other methods report the object's id and guid. The IsType_ and
 * AsType_ pairs test for and return other views of the same handle, including import objects,
 * stencils and longitudinal sections. Every method passes the stored handle to a Djinee call and
 * keeps the wrapper reachable across it. A lazily created static factory builds wrappers from
 * handles, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {
#pragma warning disable 1591

	public class CompPointSourceObject {
		public bool TryGetPoints(out PointD3Array aimPoints)
		{
			// aimPoints is always set to a new PointD3Array before the native call, so it is never
			// null on return, even when the result is false. Only a true return means the native
			// side filled it.
			aimPoints = PointD3Array.Factory.Get();
			var __0 = aimPoints.instance;
			var __ret = Djinee.CompPointSourceObject_TryGetPoints_PointD3Array(instance, ref __0);
			GC.KeepAlive(this);
			// Both wrappers stay alive until the call returns, because the native code holds only
			// their raw handles.
			GC.KeepAlive(aimPoints);
			return __ret;
		}
		public ObjectID GetObjectID()
		{
			var __ret = Djinee.CompPointSourceObject_GetObjectID(instance);
			// A zero handle gives null. A non-zero handle is wrapped directly with new, without
			// the factory's found and release step.
			var ret = (IntPtr.Zero != __ret) ? new ObjectID(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public Guid GetGuid()
		{
			var __ret = Djinee.CompPointSourceObject_GetGuid(instance);
			var ret = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompProperties()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompProperties AsType_CompProperties()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_CompProperties(instance);
			bool found = false;
			// The handle is mapped through the CompProperties factory. If that factory sets found,
			// the handle returned by this call is released at once. A zero handle skips both steps
			// and gives null.
			var ret = (IntPtr.Zero != __ret) ? CompProperties.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompProperties_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_DomainObject()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public DomainObject AsType_DomainObject()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_DomainObject(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? DomainObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.DomainObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompPointSourceObject()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_CompPointSourceObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompPointSourceObject AsType_CompPointSourceObject()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_CompPointSourceObject(instance);
			bool found = false;
			// This method uses this class's own factory, so the result is a CompPointSourceObject
			// for the returned handle, and CompPointSourceObject_Release is the matching release
			// call.
			var ret = (IntPtr.Zero != __ret) ? Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompPointSourceObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_CompUpdatable()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public CompUpdatable AsType_CompUpdatable()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_CompUpdatable(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? CompUpdatable.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.CompUpdatable_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_ImportPointsObject()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_ImportPointsObject(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public ImportPointsObject AsType_ImportPointsObject()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_ImportPointsObject(instance);
			bool found = false;
			// Each remaining AsType_ method follows the same pattern with its own target factory
			// and release function: null on a zero handle, and an immediate release when found is
			// set. Call the paired IsType_ method first to know whether to expect null.
			var ret = (IntPtr.Zero != __ret) ? ImportPointsObject.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.ImportPointsObject_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_SpatSencil()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_SpatSencil(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public SpatSencil AsType_SpatSencil()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_SpatSencil(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? SpatSencil.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.SpatSencil_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_BallStencil()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_BallStencil(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public BallStencil AsType_BallStencil()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_BallStencil(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? BallStencil.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.BallStencil_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public bool IsType_LongitudinalSection()
		{
			var __ret = Djinee.CompPointSourceObject_IsType_LongitudinalSection(instance);
			GC.KeepAlive(this);
			return __ret;
		}
		public LongitudinalSection AsType_LongitudinalSection()
		{
			var __ret = Djinee.CompPointSourceObject_AsType_LongitudinalSection(instance);
			bool found = false;
			var ret = (IntPtr.Zero != __ret) ? LongitudinalSection.Factory.Get(out found, __ret) : null;
			if(found) { Djinee.LongitudinalSection_Release(__ret); }
			GC.KeepAlive(this);
			return ret;
		}
		public static CompPointSourceObjectFactory Factory
		{
			get
			{
				// The unlocked read is the common path. When the field is null, the write lock is
				// taken and the field is checked again, so two threads racing here still end up
				// sharing one factory.
				var factory = factoryInstance;
				if (factory == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new CompPointSourceObjectFactory();
					}
					factory = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory;
			}
		}
		/// <summary>
		/// Native handle for this wrapper. It is set once by the constructor and cleared to zero by
		/// the finalizer after release.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal CompPointSourceObject(IntPtr native)
		{
			// A zero handle must never be wrapped. The finalizer treats zero as meaning there is
			// nothing to release.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CompPointSourceObject()
		{
			// The native handle is released only from the finalizer. Zeroing it afterwards keeps
			// the release from happening twice.
			if(IntPtr.Zero != instance)
			{
				Djinee.CompPointSourceObject_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static CompPointSourceObjectFactory factoryInstance = null;
		private static readonly ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class CompPointSourceObjectFactory : DjineeFactory<CompPointSourceObject>
		{
			internal override CompPointSourceObject CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CompPointSourceObject(native);
			}
		}
	}

#pragma warning restore 1591
}
