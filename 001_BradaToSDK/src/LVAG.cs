/*
 * Wraps a native object handle kept in instance and forwards each getter, setter and type query to
 * a Djinee function that takes that handle. When a call returns an object, the handle goes through
 * the target type's Factory.Get, which reports through found whether a wrapper already existed.
 * Only in that case is the returned native reference released here. The GC.KeepAlive after each
 * native call keeps the wrapper reachable until the call returns, so the finalizer cannot release
 * the handle mid-call. The nested factory turns handles into LVAG wrappers and adds a lookup from
 * a Guid, an LVKontakt and an int.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class LVAG
	{
		public LVKontakt GetKontakt ()
		{
			var __native = Djinee.LVAG_GetKontakt (instance);
			// Stays null when the native getter yields a zero handle, so callers must handle a
			// missing contact.
			LVKontakt __ret = null;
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
			// A null contact reaches native code as IntPtr.Zero instead of throwing.
			var __value = ((value == null) ? IntPtr.Zero : value.instance);
			Djinee.LVAG_SetKontakt_LVKontakt (instance, __value);
			GC.KeepAlive (this);
			if (value != null) GC.KeepAlive (value);
		}

		public int GetKreditorNr ()
		{
			var __ret = Djinee.LVAG_GetKreditorNr (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public void SetKreditorNr (int value)
		{
			Djinee.LVAG_SetKreditorNr_Int32 (instance, value);
			GC.KeepAlive (this);
		}

		public ObjectID GetObjectID ()
		{
			var __native = Djinee.LVAG_GetObjectID (instance);
			// ObjectID and Guid results are built with new rather than through a factory, so each
			// call returns a distinct wrapper object; a zero handle gives null.
			var __ret = ((IntPtr.Zero == __native) ? null : new ObjectID (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public Guid GetGuid ()
		{
			var __native = Djinee.LVAG_GetGuid (instance);
			// Guid here can be null and is built from an IntPtr, so it is a reference type with
			// its own instance handle, not System.Guid.
			var __ret = ((IntPtr.Zero == __native) ? null : new Guid (__native));
			GC.KeepAlive (this);
			return __ret;
		}

		public bool IsType_CompProperties ()
		{
			var __ret = Djinee.LVAG_IsType_CompProperties (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public CompProperties AsType_CompProperties ()
		{
			var __native = Djinee.LVAG_AsType_CompProperties (instance);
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
			var __ret = Djinee.LVAG_IsType_DomainObject (instance);
			GC.KeepAlive (this);
			return __ret;
		}

		public DomainObject AsType_DomainObject ()
		{
			var __native = Djinee.LVAG_AsType_DomainObject (instance);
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

		public static LVAGFactory Factory {
			get {
				var __result0 = factoryInstance;
				if (__result0 == null) {
					// This is double-checked creation: the unlocked read above is the fast path,
					// and the recheck under the write lock stops two threads that both saw null
					// from creating two factories.
					locker.EnterWriteLock ();

					if (factoryInstance == null) {
						factoryInstance = new LVAGFactory ();
					}

					__result0 = factoryInstance;

					locker.ExitWriteLock ();
				}

				return __result0;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal LVAG (IntPtr native)
		{
			ILog.Assert (IntPtr.Zero != native);

			this.instance = native;
		}

		~LVAG ()
		{
			if (IntPtr.Zero != instance) {
				Djinee.LVAG_Release (instance);
				instance = IntPtr.Zero;
			}
		}

		static LVAGFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim ();

		public class LVAGFactory : DjineeFactory<LVAG>
		{
			public LVAG Get (Guid id, LVKontakt kontakt, int kreditornr)
			{
				var __id = id.instance;
				var __kontakt = ((kontakt == null) ? IntPtr.Zero : kontakt.instance);
				var __native = Djinee.LVAG_Factory_Get_Guid_LVKontakt_Int32 (__id, __kontakt, kreditornr);
				LVAG __ret = null;
				if (IntPtr.Zero != __native) {
					var found = false;
					// The returned reference is released only when the factory reports an already
					// existing wrapper.
					__ret = LVAG.Factory.Get (out found, __native);
					if (found) {
						Djinee.LVAG_Release (__native);
					}
				}
				GC.KeepAlive (id);
				if (kontakt != null) GC.KeepAlive (kontakt);
				return __ret;
			}

			internal override LVAG CreateManaged (IntPtr native)
			{
				ILog.Assert (IntPtr.Zero != native);

				return new LVAG (native);
			}
		}
	}
}
