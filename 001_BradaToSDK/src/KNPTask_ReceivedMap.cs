/*
 * Forwards native notices of a received KNPTask to managed KNPTask_ReceivedCallback delegates.
 * Handles made by Create are keyed in registeredHandlers. TryRaise wraps the task pointer through
 * KNPTask.Factory, or uses null for zero, and passes it in the Task field of
 * KNPTask_ReceivedHandlerArgs. Destroy removes a handle's entry.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class KNPTask_ReceivedHandlerArgs : EventArgs {
		public KNPTask Task;
		public KNPTask_ReceivedHandlerArgs(KNPTask task) {
			this.Task = task;
		}
	}

	internal static class KNPTask_ReceivedMap {
		internal static IntPtr Create(KNPTask_ReceivedCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.KNPTask_ReceivedHandler_Create(tryRaise, destroy);
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(KNPTask_ReceivedCallback method) {
			// Returns the first handle whose EventData matches method, or IntPtr.Zero if none
			// does.
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _task) {
			if (!KNPTask_ReceivedMap.registeredHandlers.ContainsKey(_handler)) {
				// No callback runs for a handle that is unknown or already destroyed.
				return false;
			}

			var eventData = KNPTask_ReceivedMap.registeredHandlers[_handler];
			KNPTask task;
			if (IntPtr.Zero == _task) {
				task = null;
			} else {
				bool found = false;
				task = KNPTask.Factory.Get(out found, _task); if (found) { Djinee.KNPTask_Release(_task); }
			}

			var args = new KNPTask_ReceivedHandlerArgs(task);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!KNPTask_ReceivedMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			KNPTask_ReceivedMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		/// <summary>
		/// Static fields keep both delegates alive for the native side.
		/// </summary>
		private static Djinee.KNPTask_Received_CallbackFunc tryRaise = new Djinee.KNPTask_Received_CallbackFunc(TryRaise);
		private static Djinee.KNPTask_Received_CallbackDestroy destroy = new Djinee.KNPTask_Received_CallbackDestroy(Destroy);
	}
}
