/*
 * Holds the native handle for ImportPointsObject and provides its factory. Besides wrapping native
 * pointers, the factory can obtain an object from a Guid and a UString name through a native call.
 */
using System;
using System.Threading;

namespace BradaTo.SDK { public partial class ImportPointsObject

{
	internal IntPtr instance = IntPtr.Zero;

	internal ImportPointsObject(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~ImportPointsObject()
	{
		if (IntPtr.Zero != instance) {
			Djinee.ImportPointsObject_Release(instance);
			instance = IntPtr.Zero;
		}
	}



	public class ImportPointsObjectFactory: DjineeFactory<ImportPointsObject>
	{
		/// <summary>
		/// id and name must be non-null, because reading .instance from null throws
		/// NullReferenceException before the native call. A zero result gives null. Otherwise the
		/// pointer is wrapped through ImportPointsObject.Factory, with the usual release when
		/// __retOwn is set.
		/// </summary>
		public ImportPointsObject Get( Guid id , UString name) {
			IntPtr id_native = id.instance;
			IntPtr name_native = name.instance;
			IntPtr ret = Djinee.ImportPointsObject_Factory_Get_Guid_UString(id_native,name_native);
			bool __retOwn = false;
			ImportPointsObject r_ret = IntPtr.Zero == ret ? null : ImportPointsObject.Factory.Get(out __retOwn, ret);
			if (__retOwn) Djinee.ImportPointsObject_Release(ret);
			GC.KeepAlive(id);
			GC.KeepAlive(name);
			return r_ret;
		}


		internal override ImportPointsObject CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new ImportPointsObject(native);
		}
	}


	private static ImportPointsObjectFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static ImportPointsObjectFactory Factory {
		get {
			var value = factoryInstance;
			if (value == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null) {
					factoryInstance = new ImportPointsObjectFactory();
				}
				value = factoryInstance;
				locker.ExitWriteLock();
			}
			return value;
		}
	}
}}
