/*
 * Wraps a native ground water level object. It gives the object's ObjectID and Guid, flags for
 * import and freshness, an update attempt, and invalidation. It also offers paired IsType/AsType
 * calls that view the same native object as CompProperties, DomainObject, CompUpdatable or
 * BimAspect. Each AsType result is a separate wrapper made by that type's factory, with the extra
 * reference released when the factory says so. Every call keeps this wrapper alive until Djinee
 * returns, and the finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
	public class GroundWaterLevel
	{

		public BradaTo.SDK.ObjectID GetObjectID () {
			IntPtr result_cppref = Djinee.GroundWaterLevel_GetObjectID (instance);
			// ObjectID is wrapped directly with new, not through a factory. A zero pointer gives
			// null.
			BradaTo.SDK.ObjectID result_ = IntPtr.Zero != result_cppref ? new BradaTo.SDK.ObjectID (result_cppref) : (BradaTo.SDK.ObjectID)null;
			GC.KeepAlive(this);
            return result_;
		}

		public Guid GetGuid () {
			IntPtr result_cppref = Djinee.GroundWaterLevel_GetGuid (instance);
			// A zero pointer gives null, as with the ObjectID.
			Guid result_ = IntPtr.Zero != result_cppref ? new Guid(result_cppref) : (Guid)null;
			GC.KeepAlive(this);
            return result_;
		}

		public bool CanImport () {
			bool result_ = Djinee.GroundWaterLevel_CanImport (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public bool IsUpToDate () {
			bool result_ = Djinee.GroundWaterLevel_IsUpToDate (instance);
			GC.KeepAlive(this);
            return result_;
		}

		/// <summary>
		/// The bool from Djinee is returned as-is. This wrapper does not change IsUpToDate itself.
		/// </summary>
		public bool TryUpdate () {
			bool result_ = Djinee.GroundWaterLevel_TryUpdate (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public void Invalidate () {
			// Nothing is returned, so callers can only see the effect through later calls such as
			// IsUpToDate.
			Djinee.GroundWaterLevel_Invalidate (instance);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each IsType/AsType pair follows one rule: when IsType returns false, the caller should
		/// expect the AsType call to return null.
		/// </summary>
		public bool IsType_CompProperties () {
			bool result_ = Djinee.GroundWaterLevel_IsType_CompProperties (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public CompProperties AsType_CompProperties () {
			// The cast result is wrapped by CompProperties.Factory. Its extra native reference is
			// released only when releaseRef_ comes back true.
			IntPtr result_cppref = Djinee.GroundWaterLevel_AsType_CompProperties (instance);
			CompProperties result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = CompProperties.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.CompProperties_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public bool IsType_DomainObject () {
			bool result_ = Djinee.GroundWaterLevel_IsType_DomainObject (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public DomainObject AsType_DomainObject () {
			// A zero cast result leaves the return value null, and the factory is not called.
			IntPtr result_cppref = Djinee.GroundWaterLevel_AsType_DomainObject (instance);
			DomainObject result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = DomainObject.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.DomainObject_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public bool IsType_CompUpdatable () {
			bool result_ = Djinee.GroundWaterLevel_IsType_CompUpdatable (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public CompUpdatable AsType_CompUpdatable () {
			IntPtr result_cppref = Djinee.GroundWaterLevel_AsType_CompUpdatable (instance);
			CompUpdatable result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = CompUpdatable.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.CompUpdatable_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public bool IsType_BimAspect () {
			bool result_ = Djinee.GroundWaterLevel_IsType_BimAspect (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public BimAspect AsType_BimAspect () {
			IntPtr result_cppref = Djinee.GroundWaterLevel_AsType_BimAspect (instance);
			BimAspect result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = BimAspect.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.BimAspect_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}
		static GroundWaterLevel.GroundWaterLevelFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static GroundWaterLevel.GroundWaterLevelFactory Factory
		{ 
			get {
				GroundWaterLevel.GroundWaterLevelFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new GroundWaterLevel.GroundWaterLevelFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal GroundWaterLevel(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~GroundWaterLevel()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GroundWaterLevel_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class GroundWaterLevelFactory : DjineeFactory<GroundWaterLevel>
		{
			internal override GroundWaterLevel CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new GroundWaterLevel(native);
			}
		}
	}
}
