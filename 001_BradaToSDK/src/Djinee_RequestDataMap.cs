/*
 * Routes native RequestData callbacks to managed RequestDataCallback delegates. Each handle from
 * Djinee.RequestDataHandler_Create is keyed in registeredHandlers to an EventData holding the
 * delegate. TryRaise looks the handle up, turns the data pointer into a RequestDomainObjectData
 * wrapper or null, and hands it to EventData.TryRaise inside RequestDataHandlerArgs. Destroy
 * removes the key when native code ends the handler.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class RequestDataHandlerArgs : EventArgs {
        public RequestDomainObjectData Data;
        public RequestDataHandlerArgs(RequestDomainObjectData data) {
            this.Data = data;
        }
    }

    internal static class RequestDataMap {
        internal static IntPtr Create(RequestDataCallback method) {
            ILog.Assert(method != null);
            var eventData = new EventData(method);
            var handler = Djinee.RequestDataHandler_Create(tryRaise, destroy);
            registeredHandlers.Add(handler, eventData);
            return handler;
        }

        internal static IntPtr TryGetHandler(RequestDataCallback method) {
            // If the same method was registered twice, the first match the dictionary yields is
            // returned.
            foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
                if (entry.Value.IsEqual(method)) {
                    return entry.Key;
                }
            }

            return IntPtr.Zero;
        }

        internal static bool TryRaise(IntPtr _handler, IntPtr _data) {
            if (!RequestDataMap.registeredHandlers.ContainsKey(_handler)) {
                return false;
            }

            var eventData = RequestDataMap.registeredHandlers[_handler];
            RequestDomainObjectData data;
            // A zero data pointer reaches the callback as a null Data field, not as a missing
            // event.
            if (IntPtr.Zero == _data) {
                data = null;
            } else {
                bool found = false;
                // Only a reused wrapper already has its own reference, so only then is the passed
                // reference released.
                data = RequestDomainObjectData.Factory.Get(out found, _data); if (found) { Djinee.RequestDomainObjectData_Release(_data); }
            }

            var args = new RequestDataHandlerArgs(data);
            return eventData.TryRaise(args);
        }

        internal static void Destroy(IntPtr _handler) {
            // Ignoring unknown handles makes a repeated Destroy for the same handle harmless.
            if (!RequestDataMap.registeredHandlers.ContainsKey(_handler)) {
                return;
            }

            RequestDataMap.registeredHandlers.Remove(_handler);
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        /// <summary>
        /// Every handler created here shares these two delegate instances; TryRaise tells the
        /// handlers apart by the handle it receives.
        /// </summary>
        private static Djinee.RequestData_CallbackFunc tryRaise = new Djinee.RequestData_CallbackFunc(TryRaise);
        private static Djinee.RequestData_CallbackDestroy destroy = new Djinee.RequestData_CallbackDestroy(Destroy);
    }
}
