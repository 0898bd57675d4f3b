/*
 * Wraps a native handle in instance and exposes the object's parts: Projektinfo, Vergabeinfo, an
 * LVAG, an LVAN and an LVLeistungsverzeichnis, each through a Get and Set pair. It also exposes
 * state queries and update calls, all forwarded to Djinee functions. Each getter resolves the
 * returned handle through the part type's own Factory and calls that type's own release function
 * when found reports an existing wrapper. Setters map a null argument to IntPtr.Zero. GC.KeepAlive
 * follows every call so the finalizer, which releases the handle once, cannot run mid-call. Type
 * queries cover CompProperties, DomainObject and CompUpdatable, and the nested factory looks
 * projects up by Guid and UString.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LVProjekt
	{
		public LVProjektinfo GetProjektinfo ()
		{
			// A zero handle leaves the result null, so a project without Projektinfo yields null
			// rather than an exception.
			var __native = Djinee.LVProjekt_GetProjektinfo (instance);
			LVProjektinfo __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				// found is true when an LVProjektinfo wrapper for this handle already exists; only
				// then is the returned reference released, using LVProjektinfo_Release.
				__ret = LVProjektinfo.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVProjektinfo_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetProjektinfo (LVProjektinfo value)
		{
			// Null is accepted and passed to native code as IntPtr.Zero.
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVProjekt_SetProjektinfo_LVProjektinfo (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public LVVergabeinfo GetVergabeinfo ()
		{
			var __native = Djinee.LVProjekt_GetVergabeinfo (instance);
			LVVergabeinfo __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = LVVergabeinfo.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVVergabeinfo_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetVergabeinfo (LVVergabeinfo value)
		{
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVProjekt_SetVergabeinfo_LVVergabeinfo (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public LVAG GetAuftraggeber ()
		{
			var __native = Djinee.LVProjekt_GetAuftraggeber (instance);
			LVAG __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				// The Auftraggeber is returned as the same LVAG wrapper type that LVAG.Factory
				// produces, and the surplus reference goes to LVAG_Release because the handle is
				// an LVAG handle.
				__ret = LVAG.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVAG_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetAuftraggeber (LVAG value)
		{
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVProjekt_SetAuftraggeber_LVAG (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public LVAN GetAuftragnehmer ()
		{
			var __native = Djinee.LVProjekt_GetAuftragnehmer (instance);
			LVAN __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				// This mirrors the Auftraggeber getter, but uses LVAN.Factory and LVAN_Release.
				__ret = LVAN.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVAN_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetAuftragnehmer (LVAN value)
		{
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVProjekt_SetAuftragnehmer_LVAN (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public LVLeistungsverzeichnis GetLeistungsverzeichnis ()
		{
			var __native = Djinee.LVProjekt_GetLeistungsverzeichnis (instance);
			LVLeistungsverzeichnis __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				// A zero handle gives null; HasLeistungsverzeichnis reports the same condition to
				// native code without creating a wrapper.
				__ret = LVLeistungsverzeichnis.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVLeistungsverzeichnis_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetLeistungsverzeichnis (LVLeistungsverzeichnis value)
		{
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVProjekt_SetLeistungsverzeichnis_LVLeistungsverzeichnis (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public bool HasLeistungsverzeichnis ()
		{
			var __ret = Djinee.LVProjekt_HasLeistungsverzeichnis (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public bool WasFileChanged ()
		{
			var __ret = Djinee.LVProjekt_WasFileChanged (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public void Clear ()
		{
			// Returns nothing, so callers learn about the outcome only through later queries such
			// as HasLeistungsverzeichnis.
			Djinee.LVProjekt_Clear (instance);
			GC.KeepAlive (this);
		}

		public ObjectID GetObjectID ()
		{
			var __native = Djinee.LVProjekt_GetObjectID (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new ObjectID (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public Guid GetGuid ()
		{
			var __native = Djinee.LVProjekt_GetGuid (instance);
			// Guid here is a nullable reference type built from an IntPtr, so the result is null
			// when the handle is zero.
			var __ret = ((IntPtr.Zero == __native) ? null : new Guid (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public bool CanImport ()
		{
			var __ret = Djinee.LVProjekt_CanImport (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsUpToDate ()
		{
			var __ret = Djinee.LVProjekt_IsUpToDate (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public bool TryUpdate ()
		{
			// The returned flag is the native result as is; IsUpToDate and CanImport are
			// independent native queries and are not consulted here.
			var __ret = Djinee.LVProjekt_TryUpdate (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public void Invalidate ()
		{
			// Returns nothing; any effect is visible only through later calls such as IsUpToDate.
			Djinee.LVProjekt_Invalidate (instance);
			GC.KeepAlive (this);
		}

		public bool IsType_CompProperties ()
		{
			var __ret = Djinee.LVProjekt_IsType_CompProperties (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public CompProperties AsType_CompProperties ()
		{
			var __native = Djinee.LVProjekt_AsType_CompProperties (instance);
			CompProperties __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = CompProperties.Factory.Get (out found, __native);
				if (found) {
					Djinee.CompProperties_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsType_DomainObject ()
		{
			var __ret = Djinee.LVProjekt_IsType_DomainObject (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public DomainObject AsType_DomainObject ()
		{
			var __native = Djinee.LVProjekt_AsType_DomainObject (instance);
			DomainObject __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = DomainObject.Factory.Get (out found, __native);
				if (found) {
					Djinee.DomainObject_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsType_CompUpdatable ()
		{
			var __ret = Djinee.LVProjekt_IsType_CompUpdatable (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public CompUpdatable AsType_CompUpdatable ()
		{
			// As with the other type queries, a zero handle gives null; otherwise
			// CompUpdatable.Factory supplies the wrapper and the extra reference is released with
			// CompUpdatable_Release if found.
			var __native = Djinee.LVProjekt_AsType_CompUpdatable (instance);
			CompUpdatable __ret = null;
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = CompUpdatable.Factory.Get (out found, __native);
				if (found) {
					Djinee.CompUpdatable_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public static LVProjektFactory Factory {
			get {
				var __result0 = factoryInstance;
				// Without the recheck under the write lock, two threads that both read null could
				// each create and publish a separate factory.
				if (__result0 == null) {
					locker.EnterWriteLock ();

					if (factoryInstance == null) {
						factoryInstance = new LVProjektFactory ();
					}

					__result0 = factoryInstance;

					locker.ExitWriteLock ();
				}

				return __result0;
			}
		}

		/// <summary>
		/// Non-zero from construction, which asserts this, until the finalizer releases the handle
		/// and resets it to zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal LVProjekt (IntPtr native)
		{
			ILog.Assert (IntPtr.Zero != native);

			this.instance = native;
		}

		~LVProjekt ()
		{
			// Zeroing after release means the handle is released at most once, even if this code
			// is reached twice.
			if (IntPtr.Zero != instance) {
				Djinee.LVProjekt_Release (instance);
				instance = IntPtr.Zero;
			}
		}

		static LVProjektFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim ();

		public class LVProjektFactory : DjineeFactory<LVProjekt>
		{
			public LVProjekt Get (Guid id, UString name)
			{
				// Both id and name are dereferenced without null checks, so passing null throws
				// NullReferenceException before the lookup.
				var __id = id.instance;
				var __name = name.instance;
				var __native = Djinee.LVProjekt_Factory_Get_Guid_UString (__id, __name);
				LVProjekt __ret = null;
				if (IntPtr.Zero != __native) {
					var found = false;
					// When found is true, another LVProjekt wrapper already holds this handle, and
					// the reference returned by the lookup is released below.
					__ret = LVProjekt.Factory.Get (out found, __native);
					if (found) {
						Djinee.LVProjekt_Release (__native);
					}
				}
				// Keeps the argument wrappers alive until the native lookup has used their
				// handles.
				GC.KeepAlive (id);
				GC.KeepAlive (name);
				return __ret;
			}

			internal override LVProjekt CreateManaged (IntPtr native)
			{
				ILog.Assert (IntPtr.Zero != native);

				return new LVProjekt (native);
			}
		}
	}
}
