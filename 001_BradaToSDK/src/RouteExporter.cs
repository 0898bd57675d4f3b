/*
 * Writes route items to files through a native exporter object. RouteExporter.Factory.Get accepts
 * an optional RouteProtocoll and returns null for a zero handle. The two TryExport methods pass a
 * target file location and route items to native code and return its success flag. Null items are
 * allowed and are sent as zero handles. Each call keeps the exporter and every non-null argument
 * alive until native code returns.
 */
namespace BradaTo.SDK
{
	public class RouteExporter
	{
		public bool TryExportAchse(Location achseFile, RouteItem item)
		{
			// achseFile is dereferenced without a null check, while item may be null and is passed
			// as a zero handle.
			var cs_in_achseFile = achseFile.instance;
			var cs_in_item = item != null ? item.instance : System.IntPtr.Zero;
			bool ret_val = Djinee.RouteExporter_TryExportAchse_Location_RouteItem(instance, cs_in_achseFile, cs_in_item);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(achseFile);
			// KeepAlive is skipped for a null item because there is no wrapper to keep reachable.
			if (null != item) System.GC.KeepAlive(item);
			return ret_val;
		}

		public bool TryExportGradienteAt(Location gradienteFile, RouteItem item, int gradienteIndex, RouteItem optKMItem)
		{
			var cs_in_gradienteFile = gradienteFile.instance;
			// Both route items are optional. A null item becomes a zero handle, and gradienteIndex
			// is passed without any managed range check.
			var cs_in_item = item != null ? item.instance : System.IntPtr.Zero;
			var cs_in_optKMItem = optKMItem != null ? optKMItem.instance : System.IntPtr.Zero;
			bool ret_val = Djinee.RouteExporter_TryExportGradienteAt_Location_RouteItem_IndexT_RouteItem(instance, cs_in_gradienteFile, cs_in_item, gradienteIndex, cs_in_optKMItem);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(gradienteFile);
			if (null != item) System.GC.KeepAlive(item);
			if (null != optKMItem) System.GC.KeepAlive(optKMItem);
			return ret_val;
		}

		private static RouteExporterFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type RouteExporter.
		///  To access this functionality, use the static property RouteExporter.Factory of this class.
		/// </summary>
		public class RouteExporterFactory : DjineeFactory<RouteExporter>
		{
			public RouteExporter Get(RouteProtocoll protocoll)
			{
				// protocoll may be null and is then passed to native code as a zero handle.
				var cs_in_protocoll = protocoll != null ? protocoll.instance : System.IntPtr.Zero;
				var var_return_value_local = Djinee.RouteExporter_Factory_Get_RouteProtocoll(cs_in_protocoll);
				RouteExporter ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					// A zero result gives null. When the factory already wraps the returned
					// handle, the extra reference is released.
					ret_val = RouteExporter.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.RouteExporter_Release(var_return_value_local);
					}
				}
				if (null != protocoll) System.GC.KeepAlive(protocoll);
				return ret_val;
			}

			internal override RouteExporter CreateManaged(System.IntPtr native)
			{
				// Override used by DjineeFactory to wrap a new non-zero exporter handle.
				ILog.Assert(System.IntPtr.Zero != native);
				return new RouteExporter(native);
			}
		}

		public static RouteExporterFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// Lazy factory creation under the write lock, with a second null check so
					// concurrent first callers share one instance.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new RouteExporterFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal RouteExporter(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~RouteExporter()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the exporter handle once on finalization and zeroes the field.
				Djinee.RouteExporter_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
