/*
 * Delivers native KNPTask progress reports to managed KNPTask_ProgressCallback delegates. Create
 * registers a delegate under a new native handler. TryRaise then receives that handler, the task
 * pointer and the min, max and current counters, wraps the task via KNPTask.Factory and raises all
 * four values in KNPTask_ProgressHandlerArgs. Destroy removes the registration.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class KNPTask_ProgressHandlerArgs : EventArgs {
		public KNPTask Sender;
		/// <summary>
		/// Min, Max and Current are copied as received; no range check ties them together.
		/// </summary>
		public uint Min;
		public uint Max;
		public uint Current;
		public KNPTask_ProgressHandlerArgs(KNPTask sender, uint min, uint max, uint current) {
			this.Sender = sender;
			this.Min = min;
			this.Max = max;
			this.Current = current;
		}
	}

	internal static class KNPTask_ProgressMap {
		internal static IntPtr Create(KNPTask_ProgressCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.KNPTask_ProgressHandler_Create(tryRaise, destroy);
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(KNPTask_ProgressCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _sender, uint min, uint max, uint current) {
			if (!KNPTask_ProgressMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = KNPTask_ProgressMap.registeredHandlers[_handler];
			KNPTask sender;
			if (IntPtr.Zero == _sender) {
				sender = null;
			} else {
				bool found = false;
				// The task's reference is released only when the factory reused a wrapper, which
				// already holds its own reference.
				sender = KNPTask.Factory.Get(out found, _sender); if (found) { Djinee.KNPTask_Release(_sender); }
			}

			// With min 0, max 100 and current 25 the handler sees exactly those three numbers; any
			// fraction is left to the callback.
			var args = new KNPTask_ProgressHandlerArgs(sender, min, max, current);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!KNPTask_ProgressMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			KNPTask_ProgressMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		private static Djinee.KNPTask_Progress_CallbackFunc tryRaise = new Djinee.KNPTask_Progress_CallbackFunc(TryRaise);
		private static Djinee.KNPTask_Progress_CallbackDestroy destroy = new Djinee.KNPTask_Progress_CallbackDestroy(Destroy);
	}
}
