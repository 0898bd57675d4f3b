/*
 * Ties CompGeometry3DObject to its native handle. The internal constructor takes a non-zero
 * pointer, the finalizer releases it, and a lazily built static factory creates wrappers through
 * CreateManaged.
 */
using System;
using System.Threading;

namespace BradaTo.SDK { public partial class CompGeometry3DObject

{
	internal IntPtr instance = IntPtr.Zero;

	/// <summary>
	/// Callers must pass a non-zero pointer, which ILog.Assert checks before it is stored in
	/// instance.
	/// </summary>
	internal CompGeometry3DObject(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~CompGeometry3DObject()
	{
		if (IntPtr.Zero != instance) {
			Djinee.CompGeometry3DObject_Release(instance);
			instance = IntPtr.Zero;
		}
	}



	public class CompGeometry3DObjectFactory: DjineeFactory<CompGeometry3DObject>
	{


		internal override CompGeometry3DObject CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new CompGeometry3DObject(native);
		}
	}


	private static CompGeometry3DObjectFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static CompGeometry3DObjectFactory Factory {
		get {
			var value = factoryInstance;
			if (value == null)
			{
				// Checks the field again under the write lock, because another thread may have
				// created the factory between the unlocked read and this point.
				locker.EnterWriteLock();
				if (factoryInstance == null) {
					factoryInstance = new CompGeometry3DObjectFactory();
				}
				value = factoryInstance;
				locker.ExitWriteLock();
			}
			return value;
		}
	}
}}
