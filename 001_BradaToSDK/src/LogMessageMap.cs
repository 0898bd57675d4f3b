/*
 * Delivers native log messages to managed LogMessageCallback delegates. TryRaise turns the integer
 * level into a LogLevel and the message pointer into a new UString. It then raises both in
 * LogMessageHandlerArgs through the EventData stored by Create, and Destroy removes the handler.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class LogMessageHandlerArgs : EventArgs {
		public LogLevel LogLevel;
		public UString Message;
		public LogMessageHandlerArgs(LogLevel logLevel, UString message) {
			this.LogLevel = logLevel;
			this.Message = message;
		}
	}

	internal static class LogMessageMap {
		internal static IntPtr Create(LogMessageCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.LogMessageHandler_Create(tryRaise, destroy);
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(LogMessageCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, int _logLevel, IntPtr _message) {
			if (!LogMessageMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = LogMessageMap.registeredHandlers[_handler];
			// The cast does not check the value, so an integer with no matching LogLevel member
			// still arrives as that number.
			LogLevel logLevel = (LogLevel)_logLevel;
			// A zero message pointer gives a null Message rather than a UString.
			UString message = IntPtr.Zero != _message ? new UString(_message) : null;
			var args = new LogMessageHandlerArgs(logLevel, message);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!LogMessageMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			LogMessageMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		/// <summary>
		/// Static so the delegate stays reachable while native code holds the handler.
		/// </summary>
		private static Djinee.LogMessage_CallbackFunc tryRaise = new Djinee.LogMessage_CallbackFunc(TryRaise);
		private static Djinee.LogMessage_CallbackDestroy destroy = new Djinee.LogMessage_CallbackDestroy(Destroy);
	}
}
