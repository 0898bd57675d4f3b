/*
 * Wraps a native coordinate reference system by pointer and exposes its name, description and EPSG
 * code through Djinee calls. Each string getter returns null when the native side gives a zero
 * pointer, and otherwise a UString around it. Every getter ends with GC.KeepAlive, so the
 * finalizer, which releases the native object, cannot run while instance is in use.
 */
using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// A GeoCRS that is builtin in the main application in opposite to a GeoCRS resulting
	/// from a mapping file.
	/// </summary>
	public class GeoCRS
	{
		/// <returns>
		/// The name.
		/// </returns>
		public UString GetName()
		{
			IntPtr native = Djinee.GeoCRS_GetName(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <returns>
		/// The description.
		/// </returns>
		public UString GetDescription()
		{
			IntPtr native = Djinee.GeoCRS_GetDescription(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <returns>
		/// The EPSG code.
		/// </returns>
		public int GetEpsgCode()
		{
			// The code is passed through from the native side as is; no range or validity check is
			// made here.
			int ret_val = Djinee.GeoCRS_GetEpsgCode(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		public static GeoCRSFactory Factory
		{
			get
			{
				GeoCRSFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new GeoCRSFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class GeoCRSFactory : DjineeFactory<GeoCRS>
		{
			internal override GeoCRS CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new GeoCRS(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal GeoCRS(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			// The finalizer releases this pointer, so the wrapper takes over its release from the
			// caller.
			instance = native;
		}
		~GeoCRS()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.GeoCRS_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static GeoCRSFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
