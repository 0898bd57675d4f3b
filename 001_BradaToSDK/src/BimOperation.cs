/*
 * Wraps a native BimOperation handle, which is obtained per BimFab through
 * BimOperationFactory.Get. The operation keeps visited flags for BIMObject wrappers and can look
 * up, create or update a BIMObject by its Guid. Each call passes this handle and the argument
 * handles to Djinee. It then keeps both this wrapper and the argument wrappers alive until the
 * call returns. The finalizer drops the handle.
 */
using System;

namespace BradaTo.SDK
{
	public class BimOperation
	{

		/// <summary>
		/// A null bimObject is passed as IntPtr.Zero, and the same happens in Djinee_SetVisited.
		/// The native side answers for that case.
		/// </summary>
		public bool Djinee_IsVisited (BIMObject bimObject) {
			IntPtr __bimObject__cppref = bimObject != null ? bimObject.instance : IntPtr.Zero;
			bool result_ = Djinee.BimOperation_Djinee_IsVisited_BIMObject (instance, __bimObject__cppref);
			GC.KeepAlive(this);GC.KeepAlive(bimObject);
            return result_;
		}

		public void Djinee_SetVisited (BIMObject bimObject) {
			IntPtr __bimObject__cppref = bimObject != null ? bimObject.instance : IntPtr.Zero;
			Djinee.BimOperation_Djinee_SetVisited_BIMObject (instance, __bimObject__cppref);
			GC.KeepAlive(this);GC.KeepAlive(bimObject);
		}

		public BIMObject TryGetOrCreateAndUpdateBimObject (Guid objectId) {
			// objectId must not be null, because its handle is read directly. This differs from
			// the null-tolerant BIMObject parameters.
			IntPtr __objectId__cppref = objectId.instance;
			IntPtr result_cppref = Djinee.BimOperation_TryGetOrCreateAndUpdateBimObject_Guid (instance, __objectId__cppref);
			BIMObject result_ = null;
			// A zero result comes back as null instead of a BIMObject, so callers must check it
			// before use.
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = BIMObject.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.BIMObject_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);GC.KeepAlive(objectId);
            return result_;
		}
		static BimOperation.BimOperationFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static BimOperation.BimOperationFactory Factory
		{ 
			get {
				BimOperation.BimOperationFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BimOperation.BimOperationFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal BimOperation(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BimOperation()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BimOperation_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class BimOperationFactory : DjineeFactory<BimOperation>
		{
			public BimOperation Get (BimFab fab) {
				IntPtr __fab__cppref = fab != null ? fab.instance : IntPtr.Zero;
				// A null fab is sent as IntPtr.Zero, and a zero native result gives a null
				// BimOperation.
				IntPtr result_cppref = Djinee.BimOperation_Factory_Get_BimFab (__fab__cppref);
				BimOperation result_ = null;
				if (IntPtr.Zero != result_cppref) {
					bool releaseRef_;
					result_ = BimOperation.Factory.Get(out releaseRef_, result_cppref);
					if (releaseRef_) {
						Djinee.BimOperation_Release(result_cppref);
					}
				}
				GC.KeepAlive(fab);
                return result_;
			}
			internal override BimOperation CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new BimOperation(native);
			}
		}
	}
}
