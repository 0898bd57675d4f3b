/*
 * Wraps a native request for a BIM object. It reports which object id is wanted and whether the
 * object should be created, and it takes the BIMObject chosen as the answer through SetBimObject.
 * Its factory offers only CreateManaged, so within this code these wrappers are built only from
 * native pointers handed over elsewhere. The finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
	public class BimRequestObject
	{

		public Guid GetObjectId () {
			IntPtr result_cppref = Djinee.BimRequestObject_GetObjectId (instance);
			// The id comes back as a new Guid wrapper around the returned pointer, not through a
			// factory. A zero pointer gives null.
			Guid result_ = IntPtr.Zero != result_cppref ? new Guid(result_cppref) : (Guid)null;
			GC.KeepAlive(this);
            return result_;
		}

		public bool ShouldCreateObject () {
			bool result_ = Djinee.BimRequestObject_ShouldCreateObject (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public void SetBimObject (BIMObject bimObject) {
			IntPtr __bimObject__cppref = bimObject != null ? bimObject.instance : IntPtr.Zero;
			// Passing null sends IntPtr.Zero as the answer object.
			Djinee.BimRequestObject_SetBimObject_BIMObject (instance, __bimObject__cppref);
			GC.KeepAlive(this);GC.KeepAlive(bimObject);
		}
		static BimRequestObject.BimRequestObjectFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static BimRequestObject.BimRequestObjectFactory Factory
		{ 
			get {
				BimRequestObject.BimRequestObjectFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BimRequestObject.BimRequestObjectFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal BimRequestObject(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BimRequestObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BimRequestObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class BimRequestObjectFactory : DjineeFactory<BimRequestObject>
		{
			/// <summary>
			/// Asserts a non-zero pointer and wraps it. This is the only way this factory makes
			/// instances.
			/// </summary>
			internal override BimRequestObject CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new BimRequestObject(native);
			}
		}
	}
}
