/*
 * Connects native KNPTask failure callbacks to managed KNPTask_FailedCallback delegates. TryRaise
 * receives the handler, the failing task and a reason string as pointers. It converts the task
 * through KNPTask.Factory and the reason into a new UString, then raises both in
 * KNPTask_FailedHandlerArgs through the EventData registered by Create. Destroy removes the
 * handler's entry.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class KNPTask_FailedHandlerArgs : EventArgs {
		public KNPTask Sender;
		public UString Reason;
		public KNPTask_FailedHandlerArgs(KNPTask sender, UString reason) {
			this.Sender = sender;
			this.Reason = reason;
		}
	}

	internal static class KNPTask_FailedMap {
		internal static IntPtr Create(KNPTask_FailedCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.KNPTask_FailedHandler_Create(tryRaise, destroy);
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(KNPTask_FailedCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _sender, IntPtr _reason) {
			if (!KNPTask_FailedMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = KNPTask_FailedMap.registeredHandlers[_handler];
			KNPTask sender;
			if (IntPtr.Zero == _sender) {
				sender = null;
			} else {
				bool found = false;
				// A reused KNPTask wrapper causes the incoming reference to be released, while a
				// new wrapper keeps it.
				sender = KNPTask.Factory.Get(out found, _sender); if (found) { Djinee.KNPTask_Release(_sender); }
			}

			// The two pointers are handled independently, so either field may be null while the
			// other is set.
			UString reason = IntPtr.Zero != _reason ? new UString(_reason) : null;
			var args = new KNPTask_FailedHandlerArgs(sender, reason);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!KNPTask_FailedMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			KNPTask_FailedMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		/// <summary>
		/// Both delegates are shared by every handler this map creates.
		/// </summary>
		private static Djinee.KNPTask_Failed_CallbackFunc tryRaise = new Djinee.KNPTask_Failed_CallbackFunc(TryRaise);
		private static Djinee.KNPTask_Failed_CallbackDestroy destroy = new Djinee.KNPTask_Failed_CallbackDestroy(Destroy);
	}
}
