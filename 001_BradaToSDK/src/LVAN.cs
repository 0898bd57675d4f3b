/*
 * Wraps a native handle stored in instance and routes every member through a matching Djinee
 * function, passing that handle first. Object results go through the target type's Factory.Get,
 * and the freshly returned native reference is released when found reports that a wrapper already
 * existed. Each method calls GC.KeepAlive on this, and on any wrapper arguments, after the native
 * call. This keeps those objects from being finalized while their handles are in use. The static
 * Factory is created lazily under a per-class lock, and its Get adds a lookup from a Guid, an
 * LVKontakt and an int.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LVAN
	{
		public LVKontakt GetKontakt ()
		{
			var __native = Djinee.LVAN_GetKontakt (instance);
			LVKontakt __ret = null;
			// A zero handle skips the factory entirely, and null is returned.
			if (IntPtr.Zero != __native) {
				var found = false;
				__ret = LVKontakt.Factory.Get (out found, __native);
				if (found) {
					Djinee.LVKontakt_Release (__native);
				}
			}
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetKontakt (LVKontakt value)
		{
			// Passing null clears nothing on the managed side; native code simply receives
			// IntPtr.Zero.
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVAN_SetKontakt_LVKontakt (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public int GetDebitorNr ()
		{
			var __ret = Djinee.LVAN_GetDebitorNr (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetDebitorNr (int value)
		{
			Djinee.LVAN_SetDebitorNr_Int32 (instance, value);
			GC.KeepAlive (this);
		}

		public ObjectID GetObjectID ()
		{
			var __native = Djinee.LVAN_GetObjectID (instance);
			// A new ObjectID wrapper is constructed on every call; two calls do not return the
			// same managed object.
			var __ret = ((IntPtr.Zero == __native) ? null : new ObjectID (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public Guid GetGuid ()
		{
			var __native = Djinee.LVAN_GetGuid (instance);
			var __ret = ((IntPtr.Zero == __native) ? null : new Guid (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsType_CompProperties ()
		{
			var __ret = Djinee.LVAN_IsType_CompProperties (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public CompProperties AsType_CompProperties ()
		{
			// Whether a CompProperties handle exists is decided by native code; a zero result
			// yields null instead of an exception.
			var __native = Djinee.LVAN_AsType_CompProperties (instance);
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
			var __ret = Djinee.LVAN_IsType_DomainObject (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public DomainObject AsType_DomainObject ()
		{
			var __native = Djinee.LVAN_AsType_DomainObject (instance);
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

		public static LVANFactory Factory {
			get {
				var __result0 = factoryInstance;
				// The factory is read without the lock first and rechecked under the write lock,
				// so at most one LVANFactory is ever assigned.
				if (__result0 == null) {
					locker.EnterWriteLock ();

					if (factoryInstance == null) {
						factoryInstance = new LVANFactory ();
					}

					__result0 = factoryInstance;

					locker.ExitWriteLock ();
				}

				return __result0;
			}
		}

		/// <summary>
		/// Set once by the constructor, which asserts it is non-zero, and reset to zero by the
		/// finalizer after release.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal LVAN (IntPtr native)
		{
			ILog.Assert (IntPtr.Zero != native);

			this.instance = native;
		}

		~LVAN ()
		{
			// The zero check keeps LVAN_Release from being called with a zero handle; resetting to
			// zero afterwards prevents a second release.
			if (IntPtr.Zero != instance) {
				Djinee.LVAN_Release (instance);
				instance = IntPtr.Zero;
			}
		}

		static LVANFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim ();

		public class LVANFactory : DjineeFactory<LVAN>
		{
			public LVAN Get (Guid _id, LVKontakt kontakt, int debitornr)
			{
				// _id is dereferenced without a null check, so a null Guid throws
				// NullReferenceException before the native call, while a null kontakt becomes
				// IntPtr.Zero.
				var __id = _id.instance;
				var __kontakt = ((kontakt == null) ? IntPtr.Zero : kontakt.instance);
				var __native = Djinee.LVAN_Factory_Get_Guid_LVKontakt_Int32 (__id, __kontakt, debitornr);
				LVAN __ret = null;
				if (IntPtr.Zero != __native) {
					var found = false;
					// A new wrapper is built only when none exists for the returned handle; otherwise
					// that reference is released here.
					__ret = LVAN.Factory.Get (out found, __native);
					if (found) {
						Djinee.LVAN_Release (__native);
					}
				}
				// Keeps the argument wrappers alive past the native lookup, so their finalizers
				// cannot release the handles that were just passed in.
				GC.KeepAlive (_id);
				if (kontakt != null) GC.KeepAlive (kontakt);
				return __ret;
			}

			internal override LVAN CreateManaged (IntPtr native)
			{
				ILog.Assert (IntPtr.Zero != native);

				return new LVAN (native);
			}
		}
	}
}
