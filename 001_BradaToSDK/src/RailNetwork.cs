/*
 * Wraps the native rail network returned by GNDMDL, RailMLMDL and PlanProMDL. It can be
 * reprojected in place to another coordinate system given by EPSG code, and exported to three
 * output locations relative to a dir location. The factory declares no creation method of its own,
 * so the wrappers here come from other types' calls through Factory.Get(out found, handle). Each
 * method passes instance to native code and then calls KeepAlive, so the finalizer, which releases
 * the handle, cannot run mid-call.
 */
namespace BradaTo.SDK
{
	public class RailNetwork
	{
		public void Transform(int targetCRSEPSGCode)
		{
			// The transform changes the native network itself and returns nothing.
			// targetCRSEPSGCode is passed as a plain 32-bit integer.
			Djinee.RailNetwork_Transform_Int32(instance, targetCRSEPSGCode);
			System.GC.KeepAlive(this);
		}

		public void ExportKorFin(out Location aimKilometrierungCsv, out Location aimGleiseCsv, out Location aimWeichenCsv, Location dir)
		{
			// Each of the three out Locations is created with the factory before the call, so
			// native code receives a handle for each one by ref.
			aimKilometrierungCsv = Location.Factory.Get();
			var cs_in_out_aimKilometrierungCsv = aimKilometrierungCsv.instance;
			aimGleiseCsv = Location.Factory.Get();
			var cs_in_out_aimGleiseCsv = aimGleiseCsv.instance;
			aimWeichenCsv = Location.Factory.Get();
			var cs_in_out_aimWeichenCsv = aimWeichenCsv.instance;
			// dir is dereferenced without a null check, so a null dir throws before the export
			// starts.
			var cs_in_dir = dir.instance;
			Djinee.RailNetwork_ExportKorFin_Location_Location_Location_Location(instance, ref cs_in_out_aimKilometrierungCsv, ref cs_in_out_aimGleiseCsv, ref cs_in_out_aimWeichenCsv, cs_in_dir);
			// Keeps this network, the three outputs and dir reachable until the native export has
			// returned.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimKilometrierungCsv);
			System.GC.KeepAlive(aimGleiseCsv);
			System.GC.KeepAlive(aimWeichenCsv);
			System.GC.KeepAlive(dir);
		}

		public ObjectID GetObjectID()
		{
			var cs_out_return_value_local = Djinee.RailNetwork_GetObjectID(instance);
			// A non-zero handle gets a new ObjectID wrapper, and zero gives null.
			ObjectID ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new ObjectID(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public Guid GetGuid()
		{
			var cs_out_return_value_local = Djinee.RailNetwork_GetGuid(instance);
			Guid ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new Guid(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_CompProperties()
		{
			bool ret_val = Djinee.RailNetwork_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public CompProperties AsType_CompProperties()
		{
			// A zero handle gives null. When the factory already wraps the handle, the extra
			// native reference from this call is released.
			var var_return_value_local = Djinee.RailNetwork_AsType_CompProperties(instance);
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
			bool ret_val = Djinee.RailNetwork_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public DomainObject AsType_DomainObject()
		{
			// Uses the same steps for the DomainObject view with DomainObject_Release.
			var var_return_value_local = Djinee.RailNetwork_AsType_DomainObject(instance);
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

		private static RailNetworkFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type RailNetwork.
		///  To access this functionality, use the static property RailNetwork.Factory of this class.
		/// </summary>
		public class RailNetworkFactory : DjineeFactory<RailNetwork>
		{
			internal override RailNetwork CreateManaged(System.IntPtr native)
			{
				// Asserts a non-zero handle and wraps it. This is the only construction path the
				// factory provides.
				ILog.Assert(System.IntPtr.Zero != native);
				return new RailNetwork(native);
			}
		}

		public static RailNetworkFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// The lock is taken only until the first factory exists. The inner null check
					// prevents a second one from being created.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new RailNetworkFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal RailNetwork(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~RailNetwork()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the network handle on finalization and clears the field afterwards.
				Djinee.RailNetwork_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
