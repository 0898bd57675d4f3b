/*
 * Wraps a native handle kept in instance and exposes seven UString fields of that object through
 * paired Get and Set methods, each forwarding to a Djinee function. Getters wrap each non-zero
 * returned handle in a new UString, and setters pass the argument's handle straight through. Type
 * queries follow the same scheme for CompProperties and DomainObject, and those results are
 * resolved through the target factory's Get; when found reports an existing wrapper, the extra
 * native reference is released. Every call is followed by GC.KeepAlive so that the finalizer,
 * which releases instance once and zeroes it, cannot run while native code still uses the handle.
 * The nested factory looks contacts up by a UString and a Guid.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LVKontakt
	{
		public UString GetStrasse ()
		{
			var __native = Djinee.LVKontakt_GetStrasse (instance);
			// A zero handle gives null; otherwise a fresh UString wrapper is built on each call,
			// so repeated reads return different managed objects.
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetStrasse (UString value)
		{
			// Unlike the object setters in the other wrappers, a null UString is not mapped to
			// IntPtr.Zero: reading value.instance throws NullReferenceException before any native
			// call. The same holds for every setter in this class.
			var __value = value.instance;
			Djinee.LVKontakt_SetStrasse_UString (instance, __value);
			GC.KeepAlive (this);
			// The value is kept alive as well, so its finalizer cannot release the string handle
			// before the native setter has used it.
			GC.KeepAlive (value);
		}

		public UString GetPLZ ()
		{
			var __native = Djinee.LVKontakt_GetPLZ (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetPLZ (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetPLZ_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public UString GetOrt ()
		{
			var __native = Djinee.LVKontakt_GetOrt (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetOrt (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetOrt_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public UString GetLand ()
		{
			var __native = Djinee.LVKontakt_GetLand (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetLand (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetLand_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public UString GetTelefon ()
		{
			var __native = Djinee.LVKontakt_GetTelefon (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetTelefon (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetTelefon_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public UString GetFax ()
		{
			var __native = Djinee.LVKontakt_GetFax (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetFax (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetFax_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public UString GetEmail ()
		{
			var __native = Djinee.LVKontakt_GetEmail (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new UString (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetEmail (UString value)
		{
			var __value = value.instance;
			Djinee.LVKontakt_SetEmail_UString (instance, __value);
			GC.KeepAlive (this);
			GC.KeepAlive (value);
		}

		public ObjectID GetObjectID ()
		{
			var __native = Djinee.LVKontakt_GetObjectID (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new ObjectID (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public Guid GetGuid ()
		{
			var __native = Djinee.LVKontakt_GetGuid (instance);
			// Guid resolves to a nullable type with an IntPtr constructor, not System.Guid; a zero
			// handle yields null.
			var __ret = ((IntPtr.Zero == __native) ? null : new Guid (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsType_CompProperties ()
		{
			var __ret = Djinee.LVKontakt_IsType_CompProperties (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public CompProperties AsType_CompProperties ()
		{
			var __native = Djinee.LVKontakt_AsType_CompProperties (instance);
			CompProperties __ret = null;
			// Without this zero check, the factory would be asked to wrap a zero handle, which
			// CreateManaged asserts against.
			if (IntPtr.Zero != __native) {
				var found = false;
				// found is true when a CompProperties wrapper for this handle already exists; in
				// that case the reference just returned is surplus and is released below.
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
			var __ret = Djinee.LVKontakt_IsType_DomainObject (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public DomainObject AsType_DomainObject ()
		{
			var __native = Djinee.LVKontakt_AsType_DomainObject (instance);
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

		public static LVKontaktFactory Factory {
			get {
				var __result0 = factoryInstance;
				// Both checks are needed: the outer one avoids taking the lock once the factory
				// exists, and the inner one stops a thread that waited on the lock from replacing
				// a factory created meanwhile.
				if (__result0 == null) {
					locker.EnterWriteLock ();

					if (factoryInstance == null) {
						factoryInstance = new LVKontaktFactory ();
					}

					__result0 = factoryInstance;

					locker.ExitWriteLock ();
				}

				return __result0;
			}
		}

		/// <summary>
		/// Holds the native handle owned by this wrapper; it is non-zero from construction until
		/// the finalizer releases it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal LVKontakt (IntPtr native)
		{
			ILog.Assert (IntPtr.Zero != native);

			this.instance = native;
		}

		~LVKontakt ()
		{
			// The handle is released once, and zeroing it afterwards prevents a second release of
			// the same handle.
			if (IntPtr.Zero != instance) {
				Djinee.LVKontakt_Release (instance);
				instance = IntPtr.Zero;
			}
		}

		static LVKontaktFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim ();

		public class LVKontaktFactory : DjineeFactory<LVKontakt>
		{
			public LVKontakt Get (UString name, Guid id)
			{
				// Both name and id are dereferenced directly, so a null argument throws
				// NullReferenceException here.
				var __name = name.instance;
				var __id = id.instance;
				var __native = Djinee.LVKontakt_Factory_Get_UString_Guid (__name, __id);
				LVKontakt __ret = null;
				if (IntPtr.Zero != __native) {
					var found = false;
					// The returned reference is released only when the factory reports a reused
					// existing wrapper.
					__ret = LVKontakt.Factory.Get (out found, __native);
					if (found) {
						Djinee.LVKontakt_Release (__native);
					}
				}
				// Keeps both argument wrappers reachable until the native lookup has finished with
				// their handles.
				GC.KeepAlive (name);
				GC.KeepAlive (id);
				return __ret;
			}

			internal override LVKontakt CreateManaged (IntPtr native)
			{
				ILog.Assert (IntPtr.Zero != native);

				return new LVKontakt (native);
			}
		}
	}
}
