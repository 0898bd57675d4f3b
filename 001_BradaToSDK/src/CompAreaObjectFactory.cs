/*
 * Holds the native handle behind CompAreaObject, releases it in the finalizer, and supplies a
 * lazily created factory that builds wrappers from native pointers.
 */
using System;
using System.Threading;

namespace BradaTo.SDK { public partial class CompAreaObject

{
	internal IntPtr instance = IntPtr.Zero;

	internal CompAreaObject(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// Zeroing instance after the release lets the zero check skip this block if it runs again, so
	/// the handle is released at most once here.
	/// </summary>
	~CompAreaObject()
	{
		if (IntPtr.Zero != instance) {
			Djinee.CompAreaObject_Release(instance);
			instance = IntPtr.Zero;
		}
	}



	public class CompAreaObjectFactory: DjineeFactory<CompAreaObject>
	{


		internal override CompAreaObject CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new CompAreaObject(native);
		}
	}


	private static CompAreaObjectFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// The first read takes no lock. Only when the field is still null is the write lock taken and
	/// the field checked again, so concurrent first callers share one factory.
	/// </summary>
	public static CompAreaObjectFactory Factory {
		get {
			var value = factoryInstance;
			if (value == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null) {
					factoryInstance = new CompAreaObjectFactory();
				}
				value = factoryInstance;
				locker.ExitWriteLock();
			}
			return value;
		}
	}
}}
