/*
 * Maps native TreeChanged handler handles to managed TreeChangedCallback delegates so that change
 * events raised on the native side reach managed code. The static registeredHandlers dictionary is
 * the only shared state: Create adds to it, TryGetHandler scans it, TryRaise reads it and Destroy
 * removes from it. Events carry a TreeChangedArgs wrapper, or null, inside TreeChangedHandlerArgs.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK {
    public class TreeChangedHandlerArgs : EventArgs {
        public TreeChangedArgs Args;
        public TreeChangedHandlerArgs(TreeChangedArgs args) {
            this.Args = args;
        }
    }

    internal static class TreeChangedMap {
        internal static IntPtr Create(TreeChangedCallback method) {
            ILog.Assert(method != null);
            var eventData = new EventData(method);
            var handler = Djinee.TreeChangedHandler_Create(tryRaise, destroy);
            // The handle becomes the key, so TryRaise and Destroy find this EventData by the
            // pointer they are given.
            registeredHandlers.Add(handler, eventData);
            return handler;
        }

        internal static IntPtr TryGetHandler(TreeChangedCallback method) {
            // Cost grows with the number of registered handlers, since each entry's EventData is
            // compared in turn.
            foreach (KeyValuePair<IntPtr, EventData> entry in registeredHandlers) {
                if (entry.Value.IsEqual(method)) {
                    return entry.Key;
                }
            }

            return IntPtr.Zero;
        }

        internal static bool TryRaise(IntPtr _handler, IntPtr _args) {
            // A handle that Destroy already removed ends up here and returns false.
            if (!TreeChangedMap.registeredHandlers.ContainsKey(_handler)) {
                return false;
            }

            var eventData = TreeChangedMap.registeredHandlers[_handler];
            TreeChangedArgs args;
            if (IntPtr.Zero == _args) {
                args = null;
            } else {
                bool found = false;
                // An existing wrapper holds its own reference, so the incoming one is released.
                // A newly built wrapper takes it over.
                args = TreeChangedArgs.Factory.Get(out found, _args); if (found) { Djinee.TreeChangedArgs_Release(_args); }
            }

            var eventArgs = new TreeChangedHandlerArgs(args);
            return eventData.TryRaise(eventArgs);
        }

        internal static void Destroy(IntPtr _handler) {
            if (!TreeChangedMap.registeredHandlers.ContainsKey(_handler)) {
                return;
            }

            TreeChangedMap.registeredHandlers.Remove(_handler);
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        /// <summary>
        /// Created once with the class, so repeated Create calls reuse the same callback delegates.
        /// </summary>
        private static Djinee.TreeChanged_CallbackFunc tryRaise = new Djinee.TreeChanged_CallbackFunc(TryRaise);
        private static Djinee.TreeChanged_CallbackDestroy destroy = new Djinee.TreeChanged_CallbackDestroy(Destroy);
    }
}
