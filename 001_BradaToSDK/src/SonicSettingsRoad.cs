/*
 * Wraps native road sound settings. Its two setters send day and night values for K and M to the
 * native object. Its IsType and AsType pairs test and convert the object to SonicSettings, which
 * EmissionCalculator takes, or to the RLS90 and RLS19 variants. Each conversion wraps the cast
 * handle through the target type's factory and returns null on a zero handle. The nested factory
 * has no creating Get; its only member wraps handles it is given.
 */
using System;

namespace BradaTo.SDK
{
	public class SonicSettingsRoad
	{
		/// <summary>
		/// Sends the day and night values as one pair with no range checks here. The wrapper keeps
		/// no copy in managed fields, so the values live only on the native object.
		/// </summary>
		public void SetKManually(
			double kDay,
			double kNight
		)
		{
			Djinee.SonicSettingsRoad_SetKManually_Float64_Float64(
				instance,
				kDay,
				kNight
			);
			
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Same pattern as SetKManually, applied to the M pair.
		/// </summary>
		public void SetMManually(
			double MDay,
			double MNight
		)
		{
			Djinee.SonicSettingsRoad_SetMManually_Float64_Float64(
				instance,
				MDay,
				MNight
			);
			
			System.GC.KeepAlive(this);
		}

		public bool IsType_SonicSettings()
		{
			bool retval = (Djinee.SonicSettingsRoad_IsType_SonicSettings(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Converts road settings for EmissionCalculator, whose methods take SonicSettings. The
		/// returned wrapper holds its own reference and releases it in its own finalizer.
		/// </summary>
		public SonicSettings AsType_SonicSettings()
		{
			IntPtr retval = Djinee.SonicSettingsRoad_AsType_SonicSettings(
				instance
			);
			SonicSettings wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// The factory may hand back an existing wrapper for the same native object; when
				// it does so, the extra reference from the cast is released so
				// only one reference stays per wrapper.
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
			bool retval = (Djinee.SonicSettingsRoad_IsType_SonicSettingsRoad(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// The target is this type, so the handle goes through this class's own Factory and
		/// SonicSettingsRoad_Release.
		/// </summary>
		public SonicSettingsRoad AsType_SonicSettingsRoad()
		{
			IntPtr retval = Djinee.SonicSettingsRoad_AsType_SonicSettingsRoad(
				instance
			);
			SonicSettingsRoad wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (Factory.Get(out found, retval));
				if (found)
				{
					Djinee.SonicSettingsRoad_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}

		public bool IsType_SonicSettingsRoadRLS90()
		{
			bool retval = (Djinee.SonicSettingsRoad_IsType_SonicSettingsRoadRLS90(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Wrapped through SonicSettingsRoadRLS90.Factory, the same static factory that wraps
		/// objects from that class's creating Get.
		/// </summary>
		public SonicSettingsRoadRLS90 AsType_SonicSettingsRoadRLS90()
		{
			IntPtr retval = Djinee.SonicSettingsRoad_AsType_SonicSettingsRoadRLS90(
				instance
			);
			SonicSettingsRoadRLS90 wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (SonicSettingsRoadRLS90.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.SonicSettingsRoadRLS90_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}

		public bool IsType_SonicSettingsRoadRLS19()
		{
			bool retval = (Djinee.SonicSettingsRoad_IsType_SonicSettingsRoadRLS19(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Same as the RLS90 cast, with the RLS19 factory and release function.
		/// </summary>
		public SonicSettingsRoadRLS19 AsType_SonicSettingsRoadRLS19()
		{
			IntPtr retval = Djinee.SonicSettingsRoad_AsType_SonicSettingsRoadRLS19(
				instance
			);
			SonicSettingsRoadRLS19 wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (SonicSettingsRoadRLS19.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.SonicSettingsRoadRLS19_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}


		private static SonicSettingsRoadFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Lazily built under the write lock; after the first call, readers return the stored
		/// factory without locking.
		/// </summary>
		public static SonicSettingsRoadFactory Factory
		{
			get
			{
				SonicSettingsRoadFactory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new SonicSettingsRoadFactory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		internal IntPtr instance = IntPtr.Zero;

		internal SonicSettingsRoad(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Gives back this wrapper's native reference once and then zeroes the handle.
		/// </summary>
		~SonicSettingsRoad()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.SonicSettingsRoad_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class SonicSettingsRoadFactory : DjineeFactory<SonicSettingsRoad>
		{
			internal override SonicSettingsRoad CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new SonicSettingsRoad(native);
			}
		}
	}
}
