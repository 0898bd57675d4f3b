/*
 * Links native point-import callbacks to managed ImportPoints_HandlePointsCallbackCallback
 * delegates through registeredHandlers, keyed by the handle from
 * Djinee.ImportPoints_HandlePointsCallbackHandler_Create. When native code calls TryRaise, the
 * points pointer is wrapped in a PointD3Array and passed in
 * ImportPoints_HandlePointsCallbackHandlerArgs; Destroy removes the handle.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
	public class ImportPoints_HandlePointsCallbackHandlerArgs : EventArgs {
		public PointD3Array Points;
		public ImportPoints_HandlePointsCallbackHandlerArgs(PointD3Array points) {
			this.Points = points;
		}
	}

	internal static class ImportPoints_HandlePointsCallbackMap {
		internal static IntPtr Create(ImportPoints_HandlePointsCallbackCallback method) {
			ILog.Assert(method != null);
			var eventData = new EventData(method);
			var handler = Djinee.ImportPoints_HandlePointsCallbackHandler_Create(tryRaise, destroy);
			// A handle already present makes Dictionary.Add throw, leaving the new native handler
			// unregistered.
			registeredHandlers.Add(handler, eventData);
			return handler;
		}

		internal static IntPtr TryGetHandler(ImportPoints_HandlePointsCallbackCallback method) {
			foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
				if (entry.Value.IsEqual(method)) {
					return entry.Key;
				}
			}

			return IntPtr.Zero;
		}

		internal static bool TryRaise(IntPtr _handler, IntPtr _points) {
			if (!ImportPoints_HandlePointsCallbackMap.registeredHandlers.ContainsKey(_handler)) {
				return false;
			}

			var eventData = ImportPoints_HandlePointsCallbackMap.registeredHandlers[_handler];
			// The points wrapper is built with its constructor rather than a factory lookup, and
			// no release follows; a zero pointer gives null Points.
			PointD3Array points = IntPtr.Zero != _points ? new PointD3Array(_points) : null;
			var args = new ImportPoints_HandlePointsCallbackHandlerArgs(points);
			return eventData.TryRaise(args);
		}

		internal static void Destroy(IntPtr _handler) {
			if (!ImportPoints_HandlePointsCallbackMap.registeredHandlers.ContainsKey(_handler)) {
				return;
			}

			ImportPoints_HandlePointsCallbackMap.registeredHandlers.Remove(_handler);
		}

		private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
		private static Djinee.ImportPoints_HandlePointsCallback_CallbackFunc tryRaise = new Djinee.ImportPoints_HandlePointsCallback_CallbackFunc(TryRaise);
		/// <summary>
		/// Static so the delegate stays reachable while the native handler can still call Destroy.
		/// </summary>
		private static Djinee.ImportPoints_HandlePointsCallback_CallbackDestroy destroy = new Djinee.ImportPoints_HandlePointsCallback_CallbackDestroy(Destroy);
	}
}
