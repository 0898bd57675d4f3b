/*
 * Wraps a native model object loaded from a single file location, which can produce several rail
 * networks at once. PlanProMDL.Factory.TryGet passes the file handle to native code and returns
 * null for a zero handle. The instance methods read the ObjectID and Guid, test for the
 * CompProperties and DomainObject views and get them. Each call keeps the wrapper alive past its
 * native call, so the finalizer cannot release instance early.
 */
namespace BradaTo.SDK
{
	public class PlanProMDL
	{
		public void CreateRailNetworks(out Array_RailNetwork aimRailNetworks)
		{
			// The array object is created through its factory before the call, and its handle goes
			// to native code by ref. The method returns nothing, and the caller gets back the
			// array object made here.
			aimRailNetworks = Array_RailNetwork.Factory.Get();
			var cs_in_out_aimRailNetworks = aimRailNetworks.instance;
			Djinee.PlanProMDL_CreateRailNetworks_Array_RailNetwork(instance, ref cs_in_out_aimRailNetworks);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimRailNetworks);
		}

		public ObjectID GetObjectID()
		{
			// A non-zero handle gets a new ObjectID wrapper, and a zero handle gives null.
			var cs_out_return_value_local = Djinee.PlanProMDL_GetObjectID(instance);
			ObjectID ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new ObjectID(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public Guid GetGuid()
		{
			var cs_out_return_value_local = Djinee.PlanProMDL_GetGuid(instance);
			Guid ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new Guid(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_CompProperties()
		{
			bool ret_val = Djinee.PlanProMDL_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public CompProperties AsType_CompProperties()
		{
			// A zero handle means there is no CompProperties view and gives null. A handle the
			// factory already wraps is released, so this call adds no extra native reference.
			var var_return_value_local = Djinee.PlanProMDL_AsType_CompProperties(instance);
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
			bool ret_val = Djinee.PlanProMDL_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public DomainObject AsType_DomainObject()
		{
			// Same steps for the DomainObject view, using the DomainObject release call when the
			// factory already had a wrapper.
			var var_return_value_local = Djinee.PlanProMDL_AsType_DomainObject(instance);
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

		private static PlanProMDLFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type PlanProMDL.
		///  To access this functionality, use the static property PlanProMDL.Factory of this class.
		/// </summary>
		public class PlanProMDLFactory : DjineeFactory<PlanProMDL>
		{
			public PlanProMDL TryGet(Location ppFile)
			{
				// ppFile is dereferenced without a null check, so passing null throws before
				// native code runs.
				var cs_in_ppFile = ppFile.instance;
				var var_return_value_local = Djinee.PlanProMDL_Factory_TryGet_Location(cs_in_ppFile);
				PlanProMDL ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					// The lookup goes through the static Factory property, which is the same
					// singleton this method belongs to.
					ret_val = PlanProMDL.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.PlanProMDL_Release(var_return_value_local);
					}
				}
				// Keeps ppFile reachable until the native call has used its handle.
				System.GC.KeepAlive(ppFile);
				return ret_val;
			}

			internal override PlanProMDL CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new PlanProMDL(native);
			}
		}

		public static PlanProMDLFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// The lock is entered only while the factory is still null. The second null
					// check inside it makes sure concurrent first callers share one factory.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new PlanProMDLFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal PlanProMDL(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~PlanProMDL()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the native model once when the wrapper is finalized, then clears the
				// field.
				Djinee.PlanProMDL_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
