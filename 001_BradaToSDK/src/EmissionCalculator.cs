/*
 * Exposes a native emission calculator to .NET. Each Calculate overload turns its managed
 * arguments into native handles, sending IntPtr.Zero for null, and calls the matching native entry
 * point. It then wraps the returned handle as an Emission, or returns null when the handle is
 * zero. Wrappers are looked up through each type's static factory, and a surplus native reference
 * is released at once when an existing wrapper is reused. The calculator itself comes from the
 * nested factory's Get, and the static factory behind it is created lazily under a lock.
 */
using System;

namespace BradaTo.SDK
{
	public class EmissionCalculator
	{
		/// <summary>
		/// Null arguments are not rejected here; they are passed on as zero handles, and isDay is
		/// forwarded unchanged.
		/// </summary>
		public Emission CalculateRailEmission(
			SonicSettings emissionSettings,
			EmissionSectionRailLineConfig lineConfig,
			bool isDay
		)
		{
			IntPtr wemissionSettings = (null != emissionSettings ? emissionSettings.instance : IntPtr.Zero);
			IntPtr wlineConfig = (null != lineConfig ? lineConfig.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateRailEmission_SonicSettings_EmissionSectionRailLineConfig_bool(
				instance,
				wemissionSettings,
				wlineConfig,
				isDay
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				// If found is false, the factory built a new wrapper that adopts the returned
				// reference and gives it back from its finalizer, so only the reused case needs a
				// release here.
				bool found;
				
				// When an existing wrapper is reused, the reference from the native result is released, so
				// the wrapper owns exactly one.
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			// These calls keep this object and the arguments reachable until the native call and
			// the wrapping have finished. Without them the GC could collect a wrapper right after
			// its handle was read, and its finalizer could release a native object that native
			// code is still using.
			System.GC.KeepAlive(this);
			

			if (null != emissionSettings)
			{
				System.GC.KeepAlive(emissionSettings);
			}
			

			if (null != lineConfig)
			{
				System.GC.KeepAlive(lineConfig);
			}
			

			return wretval;
		}

		/// <summary>
		/// Same flow as the three-argument overload, with trafficPercentage forwarded unchanged to
		/// a separate native entry point.
		/// </summary>
		public Emission CalculateRailEmission(
			SonicSettings emissionSettings,
			EmissionSectionRailLineConfig lineConfig,
			bool isDay,
			double trafficPercentage
		)
		{
			IntPtr wemissionSettings = (null != emissionSettings ? emissionSettings.instance : IntPtr.Zero);
			IntPtr wlineConfig = (null != lineConfig ? lineConfig.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateRailEmission_SonicSettings_EmissionSectionRailLineConfig_bool_Float64(
				instance,
				wemissionSettings,
				wlineConfig,
				isDay,
				trafficPercentage
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			

			if (null != emissionSettings)
			{
				System.GC.KeepAlive(emissionSettings);
			}
			

			if (null != lineConfig)
			{
				System.GC.KeepAlive(lineConfig);
			}
			

			return wretval;
		}

		/// <summary>
		/// The road variant takes a gradient value in place of a line configuration, so only the
		/// settings wrapper needs KeepAlive after the call.
		/// </summary>
		public Emission CalculateRoadEmission(
			SonicSettings emissionSettings,
			double gradient,
			bool isDay
		)
		{
			IntPtr wemissionSettings = (null != emissionSettings ? emissionSettings.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateRoadEmission_SonicSettings_Float64_bool(
				instance,
				wemissionSettings,
				gradient,
				isDay
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			

			if (null != emissionSettings)
			{
				System.GC.KeepAlive(emissionSettings);
			}
			

			return wretval;
		}

		/// <summary>
		/// Same as the road overload above, with trafficPercentage passed through to its own native
		/// entry point.
		/// </summary>
		public Emission CalculateRoadEmission(
			SonicSettings emissionSettings,
			double gradient,
			bool isDay,
			double trafficPercentage
		)
		{
			IntPtr wemissionSettings = (null != emissionSettings ? emissionSettings.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateRoadEmission_SonicSettings_Float64_bool_Float64(
				instance,
				wemissionSettings,
				gradient,
				isDay,
				trafficPercentage
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			

			if (null != emissionSettings)
			{
				System.GC.KeepAlive(emissionSettings);
			}
			

			return wretval;
		}

		/// <summary>
		/// Takes a single EmissionSection handle instead of separate settings and rail or road
		/// values. Such sections come from the EmissionSectionRoad and EmissionSectionRail
		/// factories, converted with AsType_EmissionSection.
		/// </summary>
		public Emission CalculateEmission(
			EmissionSection emissionSection,
			bool isDay
		)
		{
			IntPtr wemissionSection = (null != emissionSection ? emissionSection.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateEmission_EmissionSection_bool(
				instance,
				wemissionSection,
				isDay
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			

			if (null != emissionSection)
			{
				System.GC.KeepAlive(emissionSection);
			}
			

			return wretval;
		}

		public Emission CalculateEmission(
			EmissionSection emissionSection,
			bool isDay,
			double trafficPercentage
		)
		{
			IntPtr wemissionSection = (null != emissionSection ? emissionSection.instance : IntPtr.Zero);
			IntPtr retval = Djinee.EmissionCalculator_CalculateEmission_EmissionSection_bool_Float64(
				instance,
				wemissionSection,
				isDay,
				trafficPercentage
			);
			Emission wretval;

			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Emission.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.Emission_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			

			if (null != emissionSection)
			{
				System.GC.KeepAlive(emissionSection);
			}
			

			return wretval;
		}


		/// <summary>
		/// Holds the factory singleton; it stays null until the Factory getter first runs.
		/// </summary>
		private static EmissionCalculatorFactory factoryInstance = null;
		/// <summary>
		/// Taken only while factoryInstance is being created; reads after that take no lock.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static EmissionCalculatorFactory Factory
		{
			get
			{
				// The unlocked read is the fast path once the factory exists. The second null test
				// inside the lock means two threads that both saw null create just one factory:
				// the first creates it, and the second finds it set and returns it.
				EmissionCalculatorFactory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new EmissionCalculatorFactory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		/// <summary>
		/// The native handle whose reference this wrapper owns; it is reset to zero after the
		/// finalizer releases it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal EmissionCalculator(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Gives back the wrapper's reference when the GC collects it. The zero test skips a handle
		/// that is already cleared, and zeroing the field afterwards keeps this wrapper from
		/// releasing the handle a second time.
		/// </summary>
		~EmissionCalculator()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.EmissionCalculator_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class EmissionCalculatorFactory : DjineeFactory<EmissionCalculator>
		{
			/// <summary>
			/// A zero handle from native code yields null. The lookup goes through the static
			/// EmissionCalculator.Factory, not through this instance.
			/// </summary>
			public EmissionCalculator Get(
			)
			{
				IntPtr retval = Djinee.EmissionCalculator_Factory_Get(
				);
				EmissionCalculator wretval;

				if (IntPtr.Zero == retval)
					wretval = null;
				else
				{
					bool found;
					
					// A reused existing wrapper owns its own reference, so the one returned by
					// creation is released here.
					wretval = (EmissionCalculator.Factory.Get(out found, retval));
					if (found)
					{
						Djinee.EmissionCalculator_Release(retval);
					}
				}
				

				return wretval;
			}

			/// <summary>
			/// Builds a fresh wrapper that takes ownership of the nonzero handle passed in; the
			/// assertion rejects zero.
			/// </summary>
			internal override EmissionCalculator CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new EmissionCalculator(native);
			}
		}
	}
}
