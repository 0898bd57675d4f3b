/*
 * Wraps a native road emission section. Its factory builds one from start and end station values,
 * road settings and a gradient. AsType_EmissionSection converts it to the EmissionSection type
 * that EmissionCalculator.CalculateEmission takes. Each wrapper owns one native reference and
 * returns it in its finalizer.
 */
using System;


namespace BradaTo.SDK
{
	public class EmissionSectionRoad
	{
		/// <summary>
		/// KeepAlive holds this wrapper until the native check returns, so its finalizer cannot
		/// release the handle mid-call.
		/// </summary>
		public bool IsType_EmissionSection()
		{
			bool retval = (Djinee.EmissionSectionRoad_IsType_EmissionSection(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		public EmissionSection AsType_EmissionSection()
		{
			IntPtr retval = Djinee.EmissionSectionRoad_AsType_EmissionSection(
				instance
			);
			EmissionSection wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// A zero cast result returns null; a reused existing wrapper makes the extra
				// reference redundant, so it is released.
				wretval = (EmissionSection.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.EmissionSection_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}


		private static EmissionSectionRoadFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Creates the singleton on first use; the second null test inside the lock lets only one
		/// racing thread build it.
		/// </summary>
		public static EmissionSectionRoadFactory Factory
		{
			get
			{
				EmissionSectionRoadFactory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new EmissionSectionRoadFactory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		/// <summary>
		/// Set once by the constructor and cleared only by the finalizer.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal EmissionSectionRoad(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		~EmissionSectionRoad()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.EmissionSectionRoad_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class EmissionSectionRoadFactory : DjineeFactory<EmissionSectionRoad>
		{
			/// <summary>
			/// Has the same shape as the rail factory but takes a gradient instead of a line
			/// configuration. The station values and the gradient go to native code unchecked.
			/// </summary>
			public EmissionSectionRoad Get(
				double startStation,
				double endStation,
				SonicSettingsRoad settings,
				double gradient
			)
			{
				IntPtr wsettings = (null != settings ? settings.instance : IntPtr.Zero);
				IntPtr retval = Djinee.EmissionSectionRoad_Factory_Get_Float64_Float64_SonicSettingsRoad_Float64(
					startStation,
					endStation,
					wsettings,
					gradient
				);
				EmissionSectionRoad wretval;

				if (IntPtr.Zero == retval)
					wretval = null;
				else
				{
					bool found;
					
					// An existing wrapper keeps its own reference, so the one from creation is released
					// when that wrapper was reused.
					wretval = (EmissionSectionRoad.Factory.Get(out found, retval));
					if (found)
					{
						Djinee.EmissionSectionRoad_Release(retval);
					}
				}


				// Keeps settings reachable until native creation has finished with its handle; a
				// null settings passed zero and needs nothing kept.
				if (null != settings)
				{
					System.GC.KeepAlive(settings);
				}
				

				return wretval;
			}

			internal override EmissionSectionRoad CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new EmissionSectionRoad(native);
			}
		}
	}
}
