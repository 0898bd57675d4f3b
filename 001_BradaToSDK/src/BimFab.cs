/*
 * Holds a native BimFab handle and exposes two events, one that asks for BIM objects and one that
 * writes them. The handler maps bridge managed delegates and native handler handles. Subscribing
 * registers a new native handler, and unsubscribing looks up the handler that was registered
 * before. Instances come from the lazily created BimFabFactory, whose Get asks the native side for
 * the current BimFab and wraps it.
 */
using System;

namespace BradaTo.SDK
{
	public class BimFab
	{

		public event RequestBimObjectCallback OnRequestBimObject {
			add {
				// The map turns the delegate into a native handler handle. After it is appended,
				// this accessor releases its own reference to that handle.
				IntPtr handler_cppref = RequestBimObjectMap.Create(value);
				Djinee.BimFab_OnRequestBimObject_Append_DjineeRequestBimObjectHandler (instance, handler_cppref);
				Djinee.RequestBimObjectHandler_Release (handler_cppref);
			}
			remove {
				// A delegate the map does not know gives IntPtr.Zero, so removing a handler that
				// was never added does nothing.
				IntPtr handler_cppref = RequestBimObjectMap.TryGetHandler (value);
				if (IntPtr.Zero != handler_cppref) {
					Djinee.BimFab_OnRequestBimObject_Remove_DjineeRequestBimObjectHandler (instance, handler_cppref);
				}
			}
		}

		public event WriteBimObjectCallback OnWriteBimObject {
			add {
				IntPtr handler_cppref = WriteBimObjectMap.Create(value);
				Djinee.BimFab_OnWriteBimObject_Append_DjineeWriteBimObjectHandler (instance, handler_cppref);
				Djinee.WriteBimObjectHandler_Release (handler_cppref);
			}
			remove {
				IntPtr handler_cppref = WriteBimObjectMap.TryGetHandler (value);
				if (IntPtr.Zero != handler_cppref) {
					Djinee.BimFab_OnWriteBimObject_Remove_DjineeWriteBimObjectHandler (instance, handler_cppref);
				}
			}
		}
		static BimFab.BimFabFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static BimFab.BimFabFactory Factory
		{ 
			get {
				BimFab.BimFabFactory factory_ = factoryInstance;
				// The unlocked read is the fast path. Only when no factory exists does a caller
				// take the write lock and check again, so racing first callers all get the single
				// instance created inside the lock.
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BimFab.BimFabFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal BimFab(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BimFab()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BimFab_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class BimFabFactory : DjineeFactory<BimFab>
		{
			public BimFab Get () {;
				IntPtr result_cppref = Djinee.BimFab_Factory_Get ();
				BimFab result_ = null;
				if (IntPtr.Zero != result_cppref) {
					bool releaseRef_;
					result_ = BimFab.Factory.Get(out releaseRef_, result_cppref);
					if (releaseRef_) {
						Djinee.BimFab_Release(result_cppref);
					}
				}
                return result_;
			}
			/// <summary>
			/// Called with a non-zero pointer. It only builds the wrapper, and reference handling
			/// is left to the caller of Factory.Get.
			/// </summary>
			internal override BimFab CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new BimFab(native);
			}
		}
	}
}
