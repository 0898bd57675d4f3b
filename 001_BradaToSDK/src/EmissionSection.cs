/*
 * Wraps a native emission section and lets callers test and convert it between the section kinds.
 * Each IsType method asks the native object about one kind. Each AsType method casts natively and
 * wraps the handle through the target kind's factory, returning null when the cast yields zero.
 * The native reference this wrapper holds is released in its finalizer.
 */
using System;

namespace BradaTo.SDK
{
	public class EmissionSection
	{
		/// <summary>
		/// The result comes straight from native code; KeepAlive keeps this wrapper, and so its
		/// handle, valid until the call returns.
		/// </summary>
		public bool IsType_EmissionSection()
		{
			bool retval = (Djinee.EmissionSection_IsType_EmissionSection(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// The target is this same type, so the result goes through this class's own Factory and is
		/// released with EmissionSection_Release.
		/// </summary>
		public EmissionSection AsType_EmissionSection()
		{
			IntPtr retval = Djinee.EmissionSection_AsType_EmissionSection(
				instance
			);
			EmissionSection wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				// The factory may return an existing wrapper for the same native object; such a
				// reused one causes the extra reference from the cast to be released.
				wretval = (Factory.Get(out found, retval));
				if (found)
				{
					Djinee.EmissionSection_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}

		public bool IsType_EmissionSectionRoad()
		{
			bool retval = (Djinee.EmissionSection_IsType_EmissionSectionRoad(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// The result is wrapped by EmissionSectionRoad.Factory and any surplus reference is
		/// released with EmissionSectionRoad_Release, so the release call matches the type of the
		/// returned handle.
		/// </summary>
		public EmissionSectionRoad AsType_EmissionSectionRoad()
		{
			IntPtr retval = Djinee.EmissionSection_AsType_EmissionSectionRoad(
				instance
			);
			EmissionSectionRoad wretval;


			if (IntPtr.Zero == retval)
				wretval = null;
			else
			{
				bool found;
				
				wretval = (EmissionSectionRoad.Factory.Get(out found, retval));
				if (found)
				{
					Djinee.EmissionSectionRoad_Release(retval);
				}
			}


			System.GC.KeepAlive(this);
			
			return wretval;
		}

		public bool IsType_EmissionSectionRail()
		{
			bool retval = (Djinee.EmissionSection_IsType_EmissionSectionRail(
				instance
			));
			
			System.GC.KeepAlive(this);
			
			return retval;
		}
		
		/// <summary>
		/// Same pattern as the road cast, using the rail factory and the rail release function.
		/// </summary>
		public EmissionSectionRail AsType_EmissionSectionRail()
		{
			IntPtr retval = Djinee.EmissionSection_AsType_EmissionSectionRail(
				instance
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


			System.GC.KeepAlive(this);
			
			return wretval;
		}


		private static EmissionSectionFactory factoryInstance = null;
		/// <summary>
		/// Serializes only the first creation of factoryInstance.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static EmissionSectionFactory Factory
		{
			get
			{
				EmissionSectionFactory instance = factoryInstance;
				
				if (instance == null)
				{
					locker.EnterWriteLock();
					
					if (factoryInstance == null)
						factoryInstance = new EmissionSectionFactory();
					
					instance = factoryInstance;
					
					locker.ExitWriteLock();
				}
				
				return instance;
			}
		}


		/// <summary>
		/// Zero only after the finalizer has released the handle.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal EmissionSection(
			IntPtr native
		)
		{
			ILog.Assert(IntPtr.Zero != native);

			instance = native;
		}
		
		/// <summary>
		/// Releases the single reference this wrapper owns and clears the field so it is not
		/// released again.
		/// </summary>
		~EmissionSection()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.EmissionSection_Release(instance);
				
				instance = IntPtr.Zero;
			}
		}


		public class EmissionSectionFactory : DjineeFactory<EmissionSection>
		{
			internal override EmissionSection CreateManaged(
				IntPtr native
			)
			{
				ILog.Assert(IntPtr.Zero != native);

				return new EmissionSection(native);
			}
		}
	}
}
