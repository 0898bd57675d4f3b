/*
 * Wraps a native localizer configuration handle so managed code can read and replace a set of file
 * and folder locations, and save or load the whole set through a Location. Every getter and setter
 * passes the stored handle to a Djinee entry point. Each then calls GC.KeepAlive, so the wrapper
 * and its arguments stay reachable until the native call returns. Instances are built through the
 * nested factory, whose Get asks native code for a handle and hands it to the shared DjineeFactory
 * lookup. The finalizer releases the handle when the wrapper is collected.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LocalizerConfig
	{
		#region Instance Members
		/// <summary>
		/// Passes the target location's handle to native code and returns its bool result
		/// unchanged. location must not be null, because its instance field is read before the call
		/// and a null argument throws NullReferenceException.
		/// </summary>
		public bool Save(BradaTo.SDK.Location location)
		{
			var n_location = location.instance;
			var outputRetVal = Djinee.LocalizerConfig_Save_Location(instance, n_location);

			bool retVal = outputRetVal;
			// Without these KeepAlive calls, the wrappers could be finalized during the native
			// call once their handles were copied out, releasing handles still in use.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(location);
			return retVal;
		}
		/// <summary>
		/// Mirror of Save that reads the configuration from the given location; the same non-null
		/// rule applies and the native bool is returned as is.
		/// </summary>
		public bool Load(BradaTo.SDK.Location location)
		{
			var n_location = location.instance;
			var outputRetVal = Djinee.LocalizerConfig_Load_Location(instance, n_location);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(location);
			return retVal;
		}
		/// <summary>
		/// A zero handle from native code becomes null; any other handle is wrapped in a new
		/// Location, so two calls give two distinct wrapper objects.
		/// </summary>
		public BradaTo.SDK.Location GetTranslatorLocation()
		{
			var storeResult = Djinee.LocalizerConfig_GetTranslatorLocation(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		/// <summary>
		/// Same pattern as GetTranslatorLocation: zero maps to null, and anything else gets a fresh
		/// Location wrapper.
		/// </summary>
		public BradaTo.SDK.Location GetSeperatorExceptionLocation()
		{
			var storeResult = Djinee.LocalizerConfig_GetSeperatorExceptionLocation(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetRulebookFolder()
		{
			var storeResult = Djinee.LocalizerConfig_GetRulebookFolder(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		/// <summary>
		/// The four folder getters here differ only in the native entry point they call.
		/// </summary>
		public BradaTo.SDK.Location GetSourceProjectFolder()
		{
			var storeResult = Djinee.LocalizerConfig_GetSourceProjectFolder(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetTargetProjectFolder()
		{
			var storeResult = Djinee.LocalizerConfig_GetTargetProjectFolder(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetSourceCleanProjectFolder()
		{
			var storeResult = Djinee.LocalizerConfig_GetSourceCleanProjectFolder(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetTargetCleanProjectFolder()
		{
			var storeResult = Djinee.LocalizerConfig_GetTargetCleanProjectFolder(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		/// <summary>
		/// From here to GetSlpExportFile, each file getter follows the same null-on-zero wrapping.
		/// </summary>
		public BradaTo.SDK.Location GetLisaNativeFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetLisaNativeFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetLisaTranslationFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetLisaTranslationFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetLisaExportFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetLisaExportFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetPassoloImportFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetPassoloImportFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetPassoloExportFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetPassoloExportFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetSlpImportFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetSlpImportFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.Location GetSlpExportFile()
		{
			var storeResult = Djinee.LocalizerConfig_GetSlpExportFile(instance);
			BradaTo.SDK.Location @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Location(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		/// <summary>
		/// Stores newLocation's handle as the translator location. A null argument throws
		/// NullReferenceException before native code runs, and the method reports no success or
		/// failure.
		/// </summary>
		public void SetTranslatorLocation(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetTranslatorLocation_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			// Keeps newLocation alive until after the native call, so its finalizer cannot release
			// the handle that was just passed.
			System.GC.KeepAlive(newLocation);
		}
		public void SetSeperatorExceptionLocation(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetSeperatorExceptionLocation_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		/// <summary>
		/// Each setter from here to SetSlpExportFile repeats SetTranslatorLocation's pattern with
		/// its own native entry point, so the same null rule holds.
		/// </summary>
		public void SetRulebookFolder(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetRulebookFolder_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetSourceProjectFolder(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetSourceProjectFolder_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetTargetProjectFolder(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetTargetProjectFolder_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetSourceCleanProjectFolder(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetSourceCleanProjectFolder_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetTargetCleanProjectFolder(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetTargetCleanProjectFolder_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetLisaNativeFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetLisaNativeFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetLisaTranslationFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetLisaTranslationFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetLisaExportFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetLisaExportFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetPassoloImportFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetPassoloImportFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetPassoloExportFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetPassoloExportFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetSlpImportFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetSlpImportFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		public void SetSlpExportFile(BradaTo.SDK.Location newLocation)
		{
			var n_newLocation = newLocation.instance;
			Djinee.LocalizerConfig_SetSlpExportFile_Location(instance, n_newLocation);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocation);
		}
		#endregion

		#region Native Handle
		/// <summary>
		/// Native handle for this wrapper; IntPtr.Zero means none is held, which the finalizer
		/// checks before releasing.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;

		/// <summary>
		/// Takes over a handle that must be nonzero; in this file, CreateManaged is the caller.
		/// </summary>
		internal LocalizerConfig(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the held handle if one is set, then clears the field so the release cannot
		/// repeat.
		/// </summary>
		~LocalizerConfig()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.LocalizerConfig_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		/// <summary>
		/// Lazily creates the one factory object shared by all callers of this type.
		/// </summary>
		public static LocalizerConfigFactory Factory
		{
			get
			{
				// The unlocked check keeps the common path, where the factory already exists, free
				// of locking.
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					// Checked again under the write lock, because another thread may have created
					// the factory between the first check and acquiring the lock.
					if (null == factoryInstance) factoryInstance = new LocalizerConfigFactory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static LocalizerConfigFactory factoryInstance = null;
		/// <summary>
		/// Guards only the creation of factoryInstance; it is not taken once the factory is set.
		/// </summary>
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class LocalizerConfigFactory : DjineeFactory<LocalizerConfig>
		{
			/// <summary>
			/// Asks native code for a new configuration handle, and a zero handle yields null.
			/// Otherwise the handle goes to the inherited Get. When that reports reuse, the handle
			/// just obtained is released, leaving only the one the returned wrapper holds.
			/// </summary>
			public LocalizerConfig Get()
			{
				var storeResult = Djinee.LocalizerConfig_Factory_Get();

				LocalizerConfig @result;
				if (IntPtr.Zero == storeResult)
				{
					@result = null;
				}
				else
				{
					var reuse = false;

					@result = LocalizerConfig.Factory.Get(out reuse, storeResult);

					if (reuse) Djinee.LocalizerConfig_Release(storeResult);
				}
				return @result;
			}

			/// <summary>
			/// Wraps a nonzero handle in a new LocalizerConfig for the inherited factory logic.
			/// </summary>
			internal override LocalizerConfig CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new LocalizerConfig(native);
			}
		}
		#endregion
	}
}
