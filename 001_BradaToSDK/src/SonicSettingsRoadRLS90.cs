/*
 * Wraps native road sound settings of the RLS90 kind. Its factory creates one from a
 * SonicConstants object, two integer indices and four double values. Its setters overwrite one
 * day/night pair each for vehicle percentages, K and M. AsType_SonicSettings and
 * AsType_SonicSettingsRoad give the wrappers that EmissionCalculator and the road section factory
 * take, and each owned native reference is released in the finalizer. There is no using directive,
 * so IntPtr is written as System.IntPtr throughout.
 */
namespace BradaTo.SDK
{
	public class SonicSettingsRoadRLS90
	{
		/// <summary>
		/// Takes a single day/night pair of percentages, where the RLS19 setter takes three. The
		/// values are forwarded unchecked.
		/// </summary>
		public void SetVehiclePercentagesManually(
			double pDay,
			double pNight
		)
		{
			Djinee.SonicSettingsRoadRLS90_SetVehiclePercentagesManually_Float64_Float64(
				instance,
				pDay,
				pNight
			);
			
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Sends K for day and night to the RLS90 native entry point; KeepAlive holds the wrapper
		/// until the call returns.
		/// </summary>
		public void SetKManually(
			double kDay,
			double kNight
		)
		{
			Djinee.SonicSettingsRoadRLS90_SetKManually_Float64_Float64(
				instance,
				kDay,
				kNight
			);
			
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Same pattern for the M pair.
		/// </summary>
		public void SetMManually(
			double MDay,
			double MNight
		)
		{
			Djinee.SonicSettingsRoadRLS90_SetMManually_Float64_Float64(
				instance,
				MDay,
				MNight
			);
			
			System.GC.KeepAlive(this);
		}

		public bool IsType_SonicSettings()
		{
			bool retval = (Djinee.SonicSettingsRoadRLS90_IsType_SonicSettings(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		public SonicSettings AsType_SonicSettings()
		{
			System.IntPtr retval = Djinee.SonicSettingsRoadRLS90_AsType_SonicSettings(
				instance
			);
			SonicSettings wretval;


			if (System.IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// If the factory reused an existing wrapper, the extra native reference from the
				// cast is released so each wrapper owns exactly one.
				wretval = (SonicSettings.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.SonicSettings_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}

		public bool IsType_SonicSettingsRoad()
		{
			bool retval = (Djinee.SonicSettingsRoadRLS90_IsType_SonicSettingsRoad(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// A zero cast result yields null. Otherwise the handle goes through
		/// SonicSettingsRoad.Factory, and a surplus reference is released with
		/// SonicSettingsRoad_Release when an existing wrapper is reused.
		/// </summary>
		public SonicSettingsRoad AsType_SonicSettingsRoad()
		{
			System.IntPtr retval = Djinee.SonicSettingsRoadRLS90_AsType_SonicSettingsRoad(
				instance
			);
			SonicSettingsRoad wretval;


			if (System.IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (SonicSettingsRoad.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.SonicSettingsRoad_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}


		private static SonicSettingsRoadRLS90Factory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Created once under the write lock; the inner null test covers threads that both saw null
		/// before locking.
		/// </summary>
		public static SonicSettingsRoadRLS90Factory Factory
		{
			get
			{
				SonicSettingsRoadRLS90Factory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new SonicSettingsRoadRLS90Factory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		/// <summary>
		/// The owned native handle; it stays nonzero from construction until the finalizer releases
		/// it.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal SonicSettingsRoadRLS90(
			System.IntPtr native
		)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Releases this wrapper's one reference and zeroes the field afterwards.
		/// </summary>
		~SonicSettingsRoadRLS90()
		{
			if (System.IntPtr.Zero != instance)
			{
				Djinee.SonicSettingsRoadRLS90_Release(instance);
				
				instance = System.IntPtr.Zero;
			}
		}


		public class SonicSettingsRoadRLS90Factory : DjineeFactory<SonicSettingsRoadRLS90>
		{
			/// <summary>
			/// Takes a single vMaxLkw, where the RLS19 factory takes two. The integer indices and
			/// double values go to native code unchecked, and a null sonicConstants becomes a zero
			/// handle.
			/// </summary>
			public SonicSettingsRoadRLS90 Get(
				SonicConstants sonicConstants,
				int roadTypeIndex,
				int surfaceIndex,
				double DTV,
				double vMaxPkw,
				double vMaxLkw,
				double bonus
			)
			{
				System.IntPtr wsonicConstants = (null != sonicConstants ? sonicConstants.instance : System.IntPtr.Zero);
				System.IntPtr retval = Djinee.SonicSettingsRoadRLS90_Factory_Get_SonicConstants_IndexT_IndexT_Float64_Float64_Float64_Float64(
					wsonicConstants,
					roadTypeIndex,
					surfaceIndex,
					DTV,
					vMaxPkw,
					vMaxLkw,
					bonus
				);
				SonicSettingsRoadRLS90 wretval;

				if (System.IntPtr.Zero == retval)
					wretval = null;
				else
				{
					bool found;
					
					// Wraps the new native object; if an existing wrapper was reused, the reference from
					// creation is released because the wrapper keeps its own.
					wretval = (SonicSettingsRoadRLS90.Factory.Get(out found, retval));
					if (found)
					{
						Djinee.SonicSettingsRoadRLS90_Release(retval);
					}
				}


				// Keeps sonicConstants alive until native creation has returned and the result is
				// wrapped.
				if (null != sonicConstants)
				{
					System.GC.KeepAlive(sonicConstants);
				}
				

				return wretval;
			}

			/// <summary>
			/// Makes a new wrapper that owns the nonzero handle; the assertion rejects zero.
			/// </summary>
			internal override SonicSettingsRoadRLS90 CreateManaged(
				System.IntPtr native
			)
			{
				ILog.Assert(System.IntPtr.Zero != native);

				return new SonicSettingsRoadRLS90(native);
			}
		}
	}
}
