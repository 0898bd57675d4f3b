/*
 * Wraps a native model object loaded from one file location and can produce a RailNetwork from it.
 * RailMLMDL.Factory.TryGet takes the file, a target EPSG code, optional approximation settings and
 * a flag to generate new IDs, and returns null when native code gives a zero handle. The instance
 * methods read the ObjectID and Guid and test for and return the CompProperties and DomainObject
 * views. The same KeepAlive and release-when-found steps are used throughout to manage the native
 * handle.
 */
namespace BradaTo.SDK
{
	public class RailMLMDL
	{
		public RailNetwork CreateRailNetwork()
		{
			// Asks the native model for a rail network. A zero handle gives null, and a handle the
			// RailNetwork factory already wraps is released.
			var var_return_value_local = Djinee.RailMLMDL_CreateRailNetwork(instance);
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
			var cs_out_return_value_local = Djinee.RailMLMDL_GetObjectID(instance);
			// Each call makes a new ObjectID around a non-zero handle. A zero handle gives null.
			ObjectID ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new ObjectID(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public Guid GetGuid()
		{
			var cs_out_return_value_local = Djinee.RailMLMDL_GetGuid(instance);
			Guid ret_val = System.IntPtr.Zero != cs_out_return_value_local ? new Guid(cs_out_return_value_local) : null;
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_CompProperties()
		{
			bool ret_val = Djinee.RailMLMDL_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public CompProperties AsType_CompProperties()
		{
			// Maps a zero handle to null. When the CompProperties factory already wraps the
			// handle, the extra reference from this call is released.
			var var_return_value_local = Djinee.RailMLMDL_AsType_CompProperties(instance);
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
			bool ret_val = Djinee.RailMLMDL_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public DomainObject AsType_DomainObject()
		{
			// Maps a zero handle to null and releases the extra DomainObject reference when a
			// wrapper already exists.
			var var_return_value_local = Djinee.RailMLMDL_AsType_DomainObject(instance);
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

		private static RailMLMDLFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type RailMLMDL.
		///  To access this functionality, use the static property RailMLMDL.Factory of this class.
		/// </summary>
		public class RailMLMDLFactory : DjineeFactory<RailMLMDL>
		{
			public RailMLMDL TryGet(Location file, int targetEPSGCode, AlignmentApproximationSettings approximationSettings, bool generateNewIDs)
			{
				// file is dereferenced with no null check, so a null file throws
				// NullReferenceException.
				var cs_in_file = file.instance;
				// approximationSettings is optional: null goes to native code as a zero handle,
				// which lets the native side apply its own handling for missing settings.
				var cs_in_approximationSettings = approximationSettings != null ? approximationSettings.instance : System.IntPtr.Zero;
				// targetEPSGCode and generateNewIDs pass through unchanged.
				var var_return_value_local = Djinee.RailMLMDL_Factory_TryGet_Location_Int32_AlignmentApproximationSettings_bool(cs_in_file, targetEPSGCode, cs_in_approximationSettings, generateNewIDs);
				RailMLMDL ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					ret_val = RailMLMDL.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.RailMLMDL_Release(var_return_value_local);
					}
				}
				System.GC.KeepAlive(file);
				// KeepAlive is needed only when settings were passed, because a null argument has
				// no handle to protect.
				if (null != approximationSettings) System.GC.KeepAlive(approximationSettings);
				return ret_val;
			}

			internal override RailMLMDL CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new RailMLMDL(native);
			}
		}

		public static RailMLMDLFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// Creation happens under the write lock with a second null check, so two
					// threads racing on first use still get the same factory.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new RailMLMDLFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal RailMLMDL(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~RailMLMDL()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the native model once and zeroes the field, so the handle is not used
				// after release.
				Djinee.RailMLMDL_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
