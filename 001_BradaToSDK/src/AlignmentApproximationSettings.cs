/*
 * Wraps a native alignment approximation settings object in a managed class. The lazily created
 * factory gets new objects from the native side, and each wrapper keeps its native handle in
 * instance until its finalizer releases it. The type can be tested for, and viewed as,
 * CompProperties. Each query passes the handle to a Djinee entry point and then calls
 * GC.KeepAlive, so the handle cannot be released while the native call still uses it.
 */
namespace BradaTo.SDK
{
	public class AlignmentApproximationSettings
	{
		public bool IsType_CompProperties()
		{
			// The native side decides whether this object is also a CompProperties. KeepAlive
			// below stops the finalizer from releasing instance before this call returns.
			bool ret_val = Djinee.AlignmentApproximationSettings_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public CompProperties AsType_CompProperties()
		{
			var var_return_value_local = Djinee.AlignmentApproximationSettings_AsType_CompProperties(instance);
			CompProperties ret_val;
			// A zero handle means there is no CompProperties view, and the result is null. When
			// the factory reports found, it already has a wrapper for this handle, so the extra
			// native reference from this call is released at once. Otherwise the handle is not
			// released here and stays with the returned wrapper.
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

		private static AlignmentApproximationSettingsFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type AlignmentApproximationSettings.
		///  To access this functionality, use the static property AlignmentApproximationSettings.Factory of this class.
		/// </summary>
		public class AlignmentApproximationSettingsFactory : DjineeFactory<AlignmentApproximationSettings>
		{
			public AlignmentApproximationSettings Get()
			{
				// Takes no arguments and gets a new native settings object. A zero handle gives
				// null, and a handle the factory already wraps is released.
				var var_return_value_local = Djinee.AlignmentApproximationSettings_Factory_Get();
				AlignmentApproximationSettings ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					ret_val = AlignmentApproximationSettings.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.AlignmentApproximationSettings_Release(var_return_value_local);
					}
				}
				return ret_val;
			}

			internal override AlignmentApproximationSettings CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new AlignmentApproximationSettings(native);
			}
		}

		public static AlignmentApproximationSettingsFactory Factory
		{
			get
			{
				// This is double-checked lazy creation. The unlocked read returns at once after
				// the first use. The second check under the write lock stops two threads from each
				// creating a factory.
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new AlignmentApproximationSettingsFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		/// <summary>
		/// Native handle owned by this wrapper. Zero means no handle, and the finalizer then has
		/// nothing to release.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal AlignmentApproximationSettings(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~AlignmentApproximationSettings()
		{
			// The field is cleared after the release so the same handle is never released twice
			// through this wrapper.
			if (System.IntPtr.Zero != instance)
			{
				Djinee.AlignmentApproximationSettings_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
