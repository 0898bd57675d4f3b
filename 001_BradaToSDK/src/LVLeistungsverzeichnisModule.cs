/*
 * Exposes a native module object, obtained through the static TryGet, whose methods take LVProjekt
 * and Location arguments and forward them to Djinee functions. TryGetLVFromGAEB returns an
 * LVProjekt, which is resolved through LVProjekt.Factory with the usual rule: the returned
 * reference is released when an existing wrapper was found. The other methods pass wrapper handles
 * through and return native results unchanged. GC.KeepAlive on the module and its arguments runs
 * after each call, so no finalizer releases a handle in use.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LVLeistungsverzeichnisModule
	{
		public static LVLeistungsverzeichnisModule TryGet ()
		{
			// The static call takes no handle and needs no KeepAlive of this; a zero handle makes
			// TryGet return null.
			var __native = Djinee.LVLeistungsverzeichnisModule_TryGet ();
			LVLeistungsverzeichnisModule __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				// The factory reports through found whether it already had a wrapper for this
				// handle.
				__ret = Factory.Get (out found, __native);
				// The returned native reference is released only when the factory found an existing
				// wrapper; otherwise it is left untouched.
				if (found) {
					Djinee.LVLeistungsverzeichnisModule_Release (__native);
				}
			}
			return __ret;
		}

		public LVProjekt TryGetLVFromGAEB (Location gaebFile)
		{
			// gaebFile is dereferenced without a null check, so a null Location throws
			// NullReferenceException before native code runs.
			var __gaebFile = gaebFile.instance;
			var __native = Djinee.LVLeistungsverzeichnisModule_TryGetLVFromGAEB_Location (instance, __gaebFile);
			LVProjekt __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = LVProjekt.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVProjekt_Release (__native);
				}
			}
			GC.KeepAlive (this);
			GC.KeepAlive (gaebFile);
			return __ret;
		}

		public void MergeGAEBFileIntoLV (LVProjekt projekt, Location gaebFile)
		{
			// A null projekt is sent as IntPtr.Zero, while a null gaebFile throws on the next
			// line.
			var __projekt = ((projekt == null) ? IntPtr.Zero : projekt.instance);
			var __gaebFile = gaebFile.instance;
			Djinee.LVLeistungsverzeichnisModule_MergeGAEBFileIntoLV_LVProjekt_Location (instance, __projekt, __gaebFile);
			GC.KeepAlive (this);
			if (projekt != null) GC.KeepAlive (projekt);
			GC.KeepAlive (gaebFile);
		}

		public bool TrySaveLVToGAEB90 (LVProjekt projekt, Location gaebFile)
		{
			var __projekt = ((projekt == null) ? IntPtr.Zero : projekt.instance);
			var __gaebFile = gaebFile.instance;
			// The success flag comes straight from native code; no exception is raised here on
			// failure.
			var __ret = Djinee.LVLeistungsverzeichnisModule_TrySaveLVToGAEB90_LVProjekt_Location (instance, __projekt, __gaebFile);
			GC.KeepAlive (this);
			if (projekt != null) GC.KeepAlive (projekt);
			GC.KeepAlive (gaebFile);
			return __ret;
		}

		public bool TryUpdateLV (LVProjekt projekt)
		{
			// A null projekt reaches native code as IntPtr.Zero, and the result is whatever native
			// code reports for it.
			var __projekt = ((projekt == null) ? IntPtr.Zero : projekt.instance);
			var __ret = Djinee.LVLeistungsverzeichnisModule_TryUpdateLV_LVProjekt (instance, __projekt);
			GC.KeepAlive (this);
			if (projekt != null) GC.KeepAlive (projekt);
			return __ret;
		}

		public static LVLeistungsverzeichnisModuleFactory Factory {
			get {
				var __result0 = factoryInstance;
				if (__result0 == null) {
					locker.EnterWriteLock ();

					if (factoryInstance == null) {
						factoryInstance = new LVLeistungsverzeichnisModuleFactory ();
					}

					__result0 = factoryInstance;

					locker.ExitWriteLock ();
				}

				return __result0;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal LVLeistungsverzeichnisModule (IntPtr native)
		{
			ILog.Assert (IntPtr.Zero != native);

			this.instance = native;
		}

		~LVLeistungsverzeichnisModule ()
		{
			// The zero check and the reset to zero ensure the native release runs at most once per
			// wrapper.
			if (IntPtr.Zero != instance) {
				Djinee.LVLeistungsverzeichnisModule_Release (instance);
				instance = IntPtr.Zero;
			}
		}

		static LVLeistungsverzeichnisModuleFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim ();

		/// <summary>
		/// Adds no lookup of its own beyond CreateManaged; among the shown members, TryGet is where
		/// module handles enter this class.
		/// </summary>
		public class LVLeistungsverzeichnisModuleFactory : DjineeFactory<LVLeistungsverzeichnisModule>
		{

			internal override LVLeistungsverzeichnisModule CreateManaged (IntPtr native)
			{
				ILog.Assert (IntPtr.Zero != native);

				return new LVLeistungsverzeichnisModule (native);
			}
		}
	}
}
