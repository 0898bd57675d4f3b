/*
 * Wraps a native rail emission section. Its factory builds one from start and end station values,
 * rail settings and a line configuration. AsType_EmissionSection converts it to the general
 * EmissionSection wrapper that EmissionCalculator.CalculateEmission accepts. Each wrapper owns one
 * native reference and releases it in its finalizer.
 */
using System;

namespace BradaTo.SDK
{
	public class EmissionSectionRail
	{
		public bool IsType_EmissionSection()
		{
			bool retval = (Djinee.EmissionSectionRail_IsType_EmissionSection(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Returns null when the native cast yields zero; otherwise the result is wrapped through
		/// EmissionSection.Factory.
		/// </summary>
		public EmissionSection AsType_EmissionSection()
		{
			IntPtr retval = Djinee.EmissionSectionRail_AsType_EmissionSection(
				instance
			);
			EmissionSection wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// A reused existing wrapper holds its own reference, so the extra one from the cast
				// is released.
				wretval = (EmissionSection.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.EmissionSection_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}


		private static EmissionSectionRailFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Lazily creates the factory under a write lock; the second null test inside the lock
		/// stops two racing threads from creating two factories.
		/// </summary>
		public static EmissionSectionRailFactory Factory
		{
			get
			{
				EmissionSectionRailFactory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new EmissionSectionRailFactory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		internal IntPtr instance = IntPtr.Zero;

		internal EmissionSectionRail(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Releases this wrapper's reference and zeroes the handle so it is not released twice.
		/// </summary>
		~EmissionSectionRail()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.EmissionSectionRail_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class EmissionSectionRailFactory : DjineeFactory<EmissionSectionRail>
		{
			/// <summary>
			/// startStation and endStation are forwarded as given, and no ordering between them is
			/// checked here. Null settings or lineConfig become zero handles, and a zero result
			/// from native creation returns null.
			/// </summary>
			public EmissionSectionRail Get(
				double startStation,
				double endStation,
				SonicSettingsRail settings,
				EmissionSectionRailLineConfig lineConfig
			)
			{
				IntPtr wsettings = (null != settings ? settings.instance : IntPtr.Zero);
				IntPtr wlineConfig = (null != lineConfig ? lineConfig.instance : IntPtr.Zero);
				IntPtr retval = Djinee.EmissionSectionRail_Factory_Get_Float64_Float64_SonicSettingsRail_EmissionSectionRailLineConfig(
					startStation,
					endStation,
					wsettings,
					wlineConfig
				);
				EmissionSectionRail wretval;

				if (IntPtr.Zero == retval)
					wretval = null;
				else
				{
					bool found;
					
					wretval = (EmissionSectionRail.Factory.Get(out found, retval));
					if (found)
					{
						Djinee.EmissionSectionRail_Release(retval);
					}
				}


				// There is no KeepAlive(this) here because the factory object is never passed to
				// native code; only the argument wrappers must outlive the call.
				if (null != settings)
				{
					System.GC.KeepAlive(settings);
				}
				

				if (null != lineConfig)
				{
					System.GC.KeepAlive(lineConfig);
				}
				

				return wretval;
			}

			internal override EmissionSectionRail CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new EmissionSectionRail(native);
			}
		}
	}
}
