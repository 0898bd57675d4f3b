/*
 * Keeps the native handle for CompMeshObject, frees it from the finalizer, and creates wrappers
 * through a singleton factory built on first use.
 */
using System;
using System.Threading;

namespace BradaTo.SDK { public partial class CompMeshObject

{
	internal IntPtr instance = IntPtr.Zero;

	internal CompMeshObject(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// Runs on the finalizer thread. The zero check skips an object whose handle is already
	/// cleared, and clearing it after the release keeps this block from releasing the handle twice.
	/// </summary>
	~CompMeshObject()
	{
		if (IntPtr.Zero != instance) {
			Djinee.CompMeshObject_Release(instance);
			instance = IntPtr.Zero;
		}
	}



	public class CompMeshObjectFactory: DjineeFactory<CompMeshObject>
	{


		internal override CompMeshObject CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new CompMeshObject(native);
		}
	}


	private static CompMeshObjectFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static CompMeshObjectFactory Factory {
		get {
			var value = factoryInstance;
			if (value == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null) {
					factoryInstance = new CompMeshObjectFactory();
				}
				value = factoryInstance;
				locker.ExitWriteLock();
			}
			return value;
		}
	}
}}
