/*
 * Wraps native road sound settings of the RLS19 kind. Its factory creates one from a
 * SonicConstants object, two integer indices and five double values. The setters then overwrite
 * the vehicle percentages, the Mehrfachreflexion parameters, and the K and M day/night pairs on
 * the native object. AsType_SonicSettings and AsType_SonicSettingsRoad produce the wrappers that
 * EmissionCalculator and EmissionSectionRoad.Factory.Get accept.
 */
using System;

namespace BradaTo.SDK
{
	public class SonicSettingsRoadRLS19
	{
		/// <summary>
		/// Takes three day/night pairs, where the RLS90 setter takes one. Values go to native code
		/// in the order p1Day, p1Night, p2Day, p2Night, p3Day, p3Night, so reordering the arguments
		/// changes which native value each one sets.
		/// </summary>
		public void SetVehiclePercentagesManually(
			double p1Day,
			double p1Night,
			double p2Day,
			double p2Night,
			double p3Day,
			double p3Night
		)
		{
			Djinee.SonicSettingsRoadRLS19_SetVehiclePercentagesManually_Float64_Float64_Float64_Float64_Float64_Float64(
				instance,
				p1Day,
				p1Night,
				p2Day,
				p2Night,
				p3Day,
				p3Night
			);
			
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Forwards height and distance unchanged; the wrapper does no validation.
		/// </summary>
		public void SetMehrfachreflexionParameter(
			double height,
			double distance
		)
		{
			Djinee.SonicSettingsRoadRLS19_SetMehrfachreflexionParameter_Float64_Float64(
				instance,
				height,
				distance
			);
			
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The K and M setters repeat the day/night pair pattern of SonicSettingsRoad but call
		/// RLS19-specific native entry points.
		/// </summary>
		public void SetKManually(
			double kDay,
			double kNight
		)
		{
			Djinee.SonicSettingsRoadRLS19_SetKManually_Float64_Float64(
				instance,
				kDay,
				kNight
			);
			
			System.GC.KeepAlive(this);
		}

		public void SetMManually(
			double MDay,
			double MNight
		)
		{
			Djinee.SonicSettingsRoadRLS19_SetMManually_Float64_Float64(
				instance,
				MDay,
				MNight
			);
			
			System.GC.KeepAlive(this);
		}

		public bool IsType_SonicSettings()
		{
			bool retval = (Djinee.SonicSettingsRoadRLS19_IsType_SonicSettings(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		public SonicSettings AsType_SonicSettings()
		{
			IntPtr retval = Djinee.SonicSettingsRoadRLS19_AsType_SonicSettings(
				instance
			);
			SonicSettings wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// A zero handle from the cast gives null; when the factory reuses an existing wrapper,
				// the extra reference is released.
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
			bool retval = (Djinee.SonicSettingsRoadRLS19_IsType_SonicSettingsRoad(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Gives the road-level view needed by EmissionSectionRoad.Factory.Get, which takes a
		/// SonicSettingsRoad.
		/// </summary>
		public SonicSettingsRoad AsType_SonicSettingsRoad()
		{
			IntPtr retval = Djinee.SonicSettingsRoadRLS19_AsType_SonicSettingsRoad(
				instance
			);
			SonicSettingsRoad wretval;


			if (IntPtr.Zero == retval)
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


		private static SonicSettingsRoadRLS19Factory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Double-checked creation: an unlocked read first, then a recheck under the write lock so
		/// only one factory is ever stored.
		/// </summary>
		public static SonicSettingsRoadRLS19Factory Factory
		{
			get
			{
				SonicSettingsRoadRLS19Factory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new SonicSettingsRoadRLS19Factory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		internal IntPtr instance = IntPtr.Zero;

		internal SonicSettingsRoadRLS19(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Releases the single owned reference and clears the handle so the same wrapper cannot
		/// release it twice.
		/// </summary>
		~SonicSettingsRoadRLS19()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.SonicSettingsRoadRLS19_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class SonicSettingsRoadRLS19Factory : DjineeFactory<SonicSettingsRoadRLS19>
		{
			/// <summary>
			/// roadTypeIndex and surfaceIndex are C# ints passed where the native entry point's
			/// name lists IndexT; negative values are not rejected here. Unlike the RLS90 factory,
			/// this one takes vMaxLkw1 and vMaxLkw2 separately. A null sonicConstants is sent as a
			/// zero handle, and a zero result returns null.
			/// </summary>
			public SonicSettingsRoadRLS19 Get(
				SonicConstants sonicConstants,
				int roadTypeIndex,
				int surfaceIndex,
				double DTV,
				double vMaxPkw,
				double vMaxLkw1,
				double vMaxLkw2,
				double bonus
			)
			{
				IntPtr wsonicConstants = (null != sonicConstants ? sonicConstants.instance : IntPtr.Zero);
				IntPtr retval = Djinee.SonicSettingsRoadRLS19_Factory_Get_SonicConstants_IndexT_IndexT_Float64_Float64_Float64_Float64_Float64(
					wsonicConstants,
					roadTypeIndex,
					surfaceIndex,
					DTV,
					vMaxPkw,
					vMaxLkw1,
					vMaxLkw2,
					bonus
				);
				SonicSettingsRoadRLS19 wretval;

				if (IntPtr.Zero == retval)
					wretval = null;
				else
				{
					bool found;
					
					// A reused wrapper keeps its own native reference, so the one returned by
					// creation is released here.
					wretval = (SonicSettingsRoadRLS19.Factory.Get(out found, retval));
					if (found)
					{
						Djinee.SonicSettingsRoadRLS19_Release(retval);
					}
				}


				// Keeps sonicConstants reachable until native creation has finished with its
				// handle.
				if (null != sonicConstants)
				{
					System.GC.KeepAlive(sonicConstants);
				}
				

				return wretval;
			}

			internal override SonicSettingsRoadRLS19 CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new SonicSettingsRoadRLS19(native);
			}
		}
	}
}
