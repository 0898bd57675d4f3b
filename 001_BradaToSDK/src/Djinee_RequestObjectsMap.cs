/*
 * Maintains the link between native RequestObjects handlers and managed RequestObjectsCallback
 * delegates. Create must run before native code can raise the event, since Create is what
 * registers the handle in registeredHandlers. After that, TryRaise turns each native request
 * pointer into a RequestObjectContainer and raises it, and Destroy forgets the handle. The handle
 * returned by Create is also what TryGetHandler finds in a later lookup of the same method.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class RequestObjectsHandlerArgs : EventArgs {
        public RequestObjectContainer Request;
        public RequestObjectsHandlerArgs(RequestObjectContainer request) {
            this.Request = request;
        }
    }

    internal static class RequestObjectsMap {
        internal static IntPtr Create(RequestObjectsCallback method) {
            ILog.Assert(method != null);
            var eventData = new EventData(method);
            var handler = Djinee.RequestObjectsHandler_Create(tryRaise, destroy);
            // Registration happens after the native handler exists and is keyed by the handle that
            // TryRaise and Destroy later receive.
            registeredHandlers.Add(handler, eventData);
            return handler;
        }

        internal static IntPtr TryGetHandler(RequestObjectsCallback method) {
            foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
                if (entry.Value.IsEqual(method)) {
                    return entry.Key;
                }
            }

            return IntPtr.Zero;
        }

        internal static bool TryRaise(IntPtr _handler, IntPtr _request) {
            // Returns false for a handle not in the map, so no EventData is consulted.
            if (!RequestObjectsMap.registeredHandlers.ContainsKey(_handler)) {
                return false;
            }

            var eventData = RequestObjectsMap.registeredHandlers[_handler];
            RequestObjectContainer request;
            if (IntPtr.Zero == _request) {
                request = null;
            } else {
                bool found = false;
                // When the factory reuses an existing wrapper, that wrapper holds its own reference, so
                // the reference passed in is released. A new wrapper takes it over instead.
                request = RequestObjectContainer.Factory.Get(out found, _request); if (found) { Djinee.RequestObjectContainer_Release(_request); }
            }

            var args = new RequestObjectsHandlerArgs(request);
            // The result is whatever EventData.TryRaise reports for this callback.
            return eventData.TryRaise(args);
        }

        internal static void Destroy(IntPtr _handler) {
            // Removal is the only cleanup; nothing native is released here.
            if (!RequestObjectsMap.registeredHandlers.ContainsKey(_handler)) {
                return;
            }

            RequestObjectsMap.registeredHandlers.Remove(_handler);
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        private static Djinee.RequestObjects_CallbackFunc tryRaise = new Djinee.RequestObjects_CallbackFunc(TryRaise);
        private static Djinee.RequestObjects_CallbackDestroy destroy = new Djinee.RequestObjects_CallbackDestroy(Destroy);
    }
}
