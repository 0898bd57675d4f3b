/*
 * Wraps a native route importer whose state is built up by a series of calls and then turned into
 * a RouteItem. The KM_ methods clear the KM source, set it from existing objects or from a file
 * location, and read it back. The gradiente methods count, get, add and remove indexed slots. The
 * three Set methods each take a location and a stationsExternal flag. CanImport reports the native
 * readiness check, and TryImport runs the import, returning null for a zero handle. All of this
 * state lives on the native side behind instance, so the managed wrapper adds no checks or
 * ordering of its own.
 */
namespace BradaTo.SDK
{
	public class RouteImporter
	{
		public void Reset()
		{
			// Resets the importer on the native side. What is reset is decided there, and the
			// managed wrapper keeps no state to clear.
			Djinee.RouteImporter_Reset(instance);
			System.GC.KeepAlive(this);
		}

		public void KM_Clear()
		{
			Djinee.RouteImporter_KM_Clear(instance);
			System.GC.KeepAlive(this);
		}

		public void KM_SetByProxy(Curve2D kmAxis, ExternalStationContainer kmExternalStations)
		{
			// Both arguments are optional. A null curve or station container reaches native code
			// as a zero handle, and KeepAlive is called only for the non-null ones.
			var cs_in_kmAxis = kmAxis != null ? kmAxis.instance : System.IntPtr.Zero;
			var cs_in_kmExternalStations = kmExternalStations != null ? kmExternalStations.instance : System.IntPtr.Zero;
			Djinee.RouteImporter_KM_SetByProxy_Curve2D_ExternalStationContainer(instance, cs_in_kmAxis, cs_in_kmExternalStations);
			System.GC.KeepAlive(this);
			if (null != kmAxis) System.GC.KeepAlive(kmAxis);
			if (null != kmExternalStations) System.GC.KeepAlive(kmExternalStations);
		}

		public bool KM_TrySetByImport(Location kmLocation)
		{
			// kmLocation is dereferenced without a null check. The bool is the native result of
			// importing from that location.
			var cs_in_kmLocation = kmLocation.instance;
			bool ret_val = Djinee.RouteImporter_KM_TrySetByImport_Location(instance, cs_in_kmLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(kmLocation);
			return ret_val;
		}

		public RouteImporter_Achse KM_GetImportItem()
		{
			// Returns the native KM import item as a RouteImporter_Achse wrapper, or null for a
			// zero handle. A handle the factory already wraps is released here.
			var var_return_value_local = Djinee.RouteImporter_KM_GetImportItem(instance);
			RouteImporter_Achse ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RouteImporter_Achse.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RouteImporter_Achse_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public RouteImporter_Achse GetAchseItem()
		{
			// Same lookup for the Achse item. A zero handle gives null, and an already-wrapped
			// handle is released to avoid an extra native reference.
			var var_return_value_local = Djinee.RouteImporter_GetAchseItem(instance);
			RouteImporter_Achse ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RouteImporter_Achse.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RouteImporter_Achse_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public int GetNumGradienteSlots()
		{
			// GetGradienteSlotAt and RemoveGradienteSlotAt take an index, and neither checks it
			// against this count on the managed side. Any int, including negative values, is
			// handed to native code.
			var ret_val = Djinee.RouteImporter_GetNumGradienteSlots(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public RouteImporter_Gradiente GetGradienteSlotAt(int index)
		{
			// A zero handle for this index gives null. When the gradiente factory already wraps
			// the slot, the extra reference is released.
			var var_return_value_local = Djinee.RouteImporter_GetGradienteSlotAt_IndexT(instance, index);
			RouteImporter_Gradiente ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RouteImporter_Gradiente.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RouteImporter_Gradiente_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public RouteImporter_Gradiente AddGradienteSlot()
		{
			// Native code adds the slot and returns its handle. A zero handle gives null, and a
			// handle that is already wrapped is released.
			var var_return_value_local = Djinee.RouteImporter_AddGradienteSlot(instance);
			RouteImporter_Gradiente ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RouteImporter_Gradiente.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RouteImporter_Gradiente_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public void RemoveGradienteSlotAt(int index)
		{
			// The index goes to native code unchecked.
			Djinee.RouteImporter_RemoveGradienteSlotAt_IndexT(instance, index);
			System.GC.KeepAlive(this);
		}

		public void SetSuperElevationOverwrite(Location superElevationLocation, bool stationsExternal)
		{
			// superElevationLocation is dereferenced without a null check. stationsExternal is
			// passed through unchanged.
			var cs_in_superElevationLocation = superElevationLocation.instance;
			Djinee.RouteImporter_SetSuperElevationOverwrite_Location_bool(instance, cs_in_superElevationLocation, stationsExternal);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(superElevationLocation);
		}

		public void SetCrossSlopeLeft(Location crossSlopeLocation, bool stationsExternal)
		{
			// The left cross slope source follows the same rules: the location must be non-null,
			// and the flag is passed as given.
			var cs_in_crossSlopeLocation = crossSlopeLocation.instance;
			Djinee.RouteImporter_SetCrossSlopeLeft_Location_bool(instance, cs_in_crossSlopeLocation, stationsExternal);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(crossSlopeLocation);
		}

		public void SetCrossSlopeRight(Location crossSlopeLocation, bool stationsExternal)
		{
			// The right cross slope source works like the left one and has its own native entry
			// point.
			var cs_in_crossSlopeLocation = crossSlopeLocation.instance;
			Djinee.RouteImporter_SetCrossSlopeRight_Location_bool(instance, cs_in_crossSlopeLocation, stationsExternal);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(crossSlopeLocation);
		}

		public bool CanImport()
		{
			// Whether the importer is ready is decided entirely by native code from the state set
			// through the calls above.
			bool ret_val = Djinee.RouteImporter_CanImport(instance);
			System.GC.KeepAlive(this);
			return ret_val;
		}

		public RouteItem TryImport()
		{
			// A zero handle from the import gives null. When the RouteItem factory already wraps
			// the result, the extra reference is released.
			var var_return_value_local = Djinee.RouteImporter_TryImport(instance);
			RouteItem ret_val;
			if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
			{
				var found = false;
				ret_val = RouteItem.Factory.Get(out found, var_return_value_local);
				if (found)
				{
					Djinee.RouteItem_Release(var_return_value_local);
				}
			}
			System.GC.KeepAlive(this);
			return ret_val;
		}

		private static RouteImporterFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		///  This class manages the instantiation of objects of type RouteImporter.
		///  To access this functionality, use the static property RouteImporter.Factory of this class.
		/// </summary>
		public class RouteImporterFactory : DjineeFactory<RouteImporter>
		{
			public RouteImporter Get(RouteProtocoll protocoll)
			{
				// A null protocoll is allowed and is passed as a zero handle. KeepAlive below is
				// called only when protocoll is not null.
				var cs_in_protocoll = protocoll != null ? protocoll.instance : System.IntPtr.Zero;
				var var_return_value_local = Djinee.RouteImporter_Factory_Get_RouteProtocoll(cs_in_protocoll);
				RouteImporter ret_val;
				if (System.IntPtr.Zero == var_return_value_local) ret_val = null; else
				{
					var found = false;
					ret_val = RouteImporter.Factory.Get(out found, var_return_value_local);
					if (found)
					{
						Djinee.RouteImporter_Release(var_return_value_local);
					}
				}
				if (null != protocoll) System.GC.KeepAlive(protocoll);
				return ret_val;
			}

			internal override RouteImporter CreateManaged(System.IntPtr native)
			{
				// Wraps a non-zero importer handle for DjineeFactory.
				ILog.Assert(System.IntPtr.Zero != native);
				return new RouteImporter(native);
			}
		}

		public static RouteImporterFactory Factory
		{
			get
			{
				var ret_val = factoryInstance;
				if (null == ret_val)
				{
					// The write lock with a second null check makes creation of the single factory
					// happen once, even on a concurrent first access.
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new RouteImporterFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		internal System.IntPtr instance = System.IntPtr.Zero;
		internal RouteImporter(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~RouteImporter()
		{
			if (System.IntPtr.Zero != instance)
			{
				// Releases the importer handle on finalization and clears the field afterwards.
				Djinee.RouteImporter_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
