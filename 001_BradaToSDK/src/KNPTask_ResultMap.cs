/*
 * Passes native KNPTask results to managed KNPTask_ResultCallback delegates. TryRaise gets the
 * task and a result stream as separate pointers and turns each into its wrapper through
 * KNPTask.Factory and Stream.Factory. It then raises them together in KNPTask_ResultHandlerArgs
 * via the EventData stored by Create. Destroy drops the handler when native code ends it.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class KNPTask_ResultHandlerArgs : EventArgs {
		public KNPTask Sender;
		public Stream Result;
		public KNPTask_ResultHandlerArgs(KNPTask sender, Stream result) {
			this.Sender = sender;
			this.Result = result;
		}
	}

	internal static class KNPTask_ResultMap {
		internal static IntPtr Create(KNPTask_ResultCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.KNPTask_ResultHandler_Create(tryRaise, destroy);
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(KNPTask_ResultCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _sender, IntPtr _result) {
			if (!KNPTask_ResultMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = KNPTask_ResultMap.registeredHandlers[_handler];
			KNPTask sender;
			if (IntPtr.Zero == _sender) {
				sender = null;
			} else {
				bool found = false;
				// Each of the two pointers follows its own release rule, so a reused KNPTask with
				// a new Stream releases only the task reference.
				sender = KNPTask.Factory.Get(out found, _sender); if (found) { Djinee.KNPTask_Release(_sender); }
			}

			Stream result;
			if (IntPtr.Zero == _result) {
				result = null;
			} else {
				// This found is a new variable scoped to this block, unrelated to the one used for
				// the sender.
				bool found = false;
				result = Stream.Factory.Get(out found, _result); if (found) { Djinee.Stream_Release(_result); }
			}

			var args = new KNPTask_ResultHandlerArgs(sender, result);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			// Removing the entry makes later TryRaise calls for this handle return false.
			if (!KNPTask_ResultMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			KNPTask_ResultMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		private static Djinee.KNPTask_Result_CallbackFunc tryRaise = new Djinee.KNPTask_Result_CallbackFunc(TryRaise);
		private static Djinee.KNPTask_Result_CallbackDestroy destroy = new Djinee.KNPTask_Result_CallbackDestroy(Destroy);
	}
}
