/*
 * Passes native task-started notices to managed KNPTask_StartedCallback delegates. Create
 * registers the callback under a new native handle. TryRaise resolves that handle, wraps the
 * sender pointer through KNPTask.Factory or uses null, and raises KNPTask_StartedHandlerArgs.
 * Destroy removes the entry, after which the handle is no longer raised.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class KNPTask_StartedHandlerArgs : EventArgs {
		public KNPTask Sender;
		public KNPTask_StartedHandlerArgs(KNPTask sender) {
			this.Sender = sender;
		}
	}

	internal static class KNPTask_StartedMap {
		internal static IntPtr Create(KNPTask_StartedCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.KNPTask_StartedHandler_Create(tryRaise, destroy);
			// The returned handle is the key that TryRaise and Destroy look up and that
			// TryGetHandler later finds for this method.
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(KNPTask_StartedCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _sender) {
			if (!KNPTask_StartedMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = KNPTask_StartedMap.registeredHandlers[_handler];
			KNPTask sender;
			if (IntPtr.Zero == _sender) {
				sender = null;
			} else {
				bool found = false;
				// A reused wrapper already holds its own reference, so the one passed in is
				// released, while a new wrapper keeps it.
				sender = KNPTask.Factory.Get(out found, _sender); if (found) { Djinee.KNPTask_Release(_sender); }
			}

			var args = new KNPTask_StartedHandlerArgs(sender);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!KNPTask_StartedMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			KNPTask_StartedMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		private static Djinee.KNPTask_Started_CallbackFunc tryRaise = new Djinee.KNPTask_Started_CallbackFunc(TryRaise);
		private static Djinee.KNPTask_Started_CallbackDestroy destroy = new Djinee.KNPTask_Started_CallbackDestroy(Destroy);
	}
}
