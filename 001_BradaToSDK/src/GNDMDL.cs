/*
 * Wraps a native model object that is made from an array of mdb file locations and a target system
 * number, and that can produce a RailNetwork. Instances come from GNDMDL.Factory.TryGet, which
 * returns null when the native call gives a zero handle. The other methods read the object's
 * ObjectID and Guid and its CompProperties or DomainObject views. Every call passes instance to
 * native code and then calls GC.KeepAlive, so the finalizer, which releases the handle, cannot run
 * while the call is in progress.
 */
namespace BradaTo.SDK
{
	public class GNDMDL
	{
		public RailNetwork CreateRailNetwork()
		{
			// Each call asks the native model for a rail network. A zero handle gives null. When
			// the RailNetwork factory already wraps the returned handle, the extra reference is
			// released here.
			var var_return_value_local = Djinee.GNDMDL_CreateRailNetwork(instance);
			RailNetwork ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RailNetwork.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RailNetwork_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public ObjectID GetObjectID()
		{
			var cs_out_return_value_local = Djinee.GNDMDL_GetObjectID(instance);
			// ObjectID is built directly around the returned handle instead of going through a
			// factory, so every call yields a new wrapper. A zero handle yields null.
			ObjectID ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new ObjectID(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public Guid GetGuid()
		{
			var cs_out_return_value_local = Djinee.GNDMDL_GetGuid(instance);
			// Same pattern as GetObjectID: a new Guid wrapper for a non-zero handle, or null for
			// zero.
			Guid ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new Guid(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_CompProperties()
		{
			bool ret_val = Djinee.GNDMDL_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public CompProperties AsType_CompProperties()
		{
			var var_return_value_local = Djinee.GNDMDL_AsType_CompProperties(instance);
			CompProperties ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = CompProperties.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.CompProperties_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_DomainObject()
		{
			bool ret_val = Djinee.GNDMDL_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public DomainObject AsType_DomainObject()
		{
			// Follows the same zero-to-null and release-when-found steps as AsType_CompProperties,
			// using the DomainObject factory and its release call.
			var var_return_value_local = Djinee.GNDMDL_AsType_DomainObject(instance);
			DomainObject ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = DomainObject.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.DomainObject_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		private static GNDMDLFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type GNDMDL.
		///  To access this functionality, use the static property GNDMDL.Factory of this class.
		/// </summary>
		public class GNDMDLFactory : DjineeFactory<GNDMDL>
		{
			public GNDMDL TryGet(Array_Location mdbFiles, int targetSystem)
			{
				// mdbFiles is dereferenced without a null check, so a null array throws
				// NullReferenceException before any native call.
				var cs_in_mdbFiles = mdbFiles.instance;
				// targetSystem reaches native code unchanged as a 32-bit integer. TryGet returns
				// null only when this call gives a zero handle.
				var var_return_value_local = Djinee.GNDMDL_Factory_TryGet_Array_Location_Int32(cs_in_mdbFiles, targetSystem);
				GNDMDL ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					ret_val = GNDMDL.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.GNDMDL_Release(var_return_value_local);
					}
				}
				// Keeps the array wrapper reachable until native code has finished reading its
				// handle.
				System.GC.KeepAlive(mdbFiles);
				return ret_val;
			}

			internal override GNDMDL CreateManaged(System.IntPtr native)
			{
				// This override of the DjineeFactory member wraps a handle that has no managed
				// object yet. It asserts that the handle is non-zero.
				ILog.Assert(System.IntPtr.Zero != native);
				return new GNDMDL(native);
			}
		}

		public static GNDMDLFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// The write lock guards only the first creation of the factory. Later reads
					// skip the lock because ret_val is already set.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new GNDMDLFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal GNDMDL(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~GNDMDL()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the native model when the wrapper is collected. Zeroing the field
				// afterwards keeps a stale handle from being released again.
				Djinee.GNDMDL_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
