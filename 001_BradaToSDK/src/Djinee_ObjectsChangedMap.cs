/*
 * Connects managed ObjectsChangedCallback delegates to native handler handles. Create asks Djinee
 * for a handler built on the shared tryRaise and destroy delegates and records the handle with its
 * EventData in registeredHandlers. When native code fires the handler, TryRaise wraps the args
 * pointer and passes it on in ObjectsChangedHandlerArgs. When native code destroys the handler,
 * Destroy drops the entry.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class ObjectsChangedHandlerArgs : EventArgs {
        public ObjectsChangedArgs Args;
        public ObjectsChangedHandlerArgs(ObjectsChangedArgs args) {
            this.Args = args;
        }
    }

    internal static class ObjectsChangedMap {
        internal static IntPtr Create(ObjectsChangedCallback method) {
            ILog.Assert(method != null);
            var eventData = new EventData(method);
            var handler = Djinee.ObjectsChangedHandler_Create(tryRaise, destroy);
            // Dictionary.Add throws if native returns a handle that is still registered, so each
            // live handle maps to exactly one EventData.
            registeredHandlers.Add(handler, eventData);
            return handler;
        }

        /// <summary>
        /// Linear search for a handler already made for method; returns IntPtr.Zero when none
        /// matches.
        /// </summary>
        internal static IntPtr TryGetHandler(ObjectsChangedCallback method) {
            foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
                if (entry.Value.IsEqual(method)) {
                    return entry.Key;
                }
            }

            return IntPtr.Zero;
        }

        internal static bool TryRaise(IntPtr _handler, IntPtr _args) {
            // An unknown or already destroyed handle returns false without calling any callback.
            if (!ObjectsChangedMap.registeredHandlers.ContainsKey(_handler)) {
                return false;
            }

            var eventData = ObjectsChangedMap.registeredHandlers[_handler];
            ObjectsChangedArgs args;
            if (IntPtr.Zero == _args) {
                args = null;
            } else {
                bool found = false;
                // The incoming reference is released only when the factory reused an existing wrapper,
                // which keeps its own reference.
                args = ObjectsChangedArgs.Factory.Get(out found, _args); if (found) { Djinee.ObjectsChangedArgs_Release(_args); }
            }

            var eventArgs = new ObjectsChangedHandlerArgs(args);
            return eventData.TryRaise(eventArgs);
        }

        internal static void Destroy(IntPtr _handler) {
            if (!ObjectsChangedMap.registeredHandlers.ContainsKey(_handler)) {
                return;
            }

            ObjectsChangedMap.registeredHandlers.Remove(_handler);
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        /// <summary>
        /// Kept in static fields so the delegates stay reachable for as long as native code may
        /// call them through the handler.
        /// </summary>
        private static Djinee.ObjectsChanged_CallbackFunc tryRaise = new Djinee.ObjectsChanged_CallbackFunc(TryRaise);
        private static Djinee.ObjectsChanged_CallbackDestroy destroy = new Djinee.ObjectsChanged_CallbackDestroy(Destroy);
    }
}
