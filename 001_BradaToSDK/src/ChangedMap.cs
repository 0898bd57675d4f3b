/*
 * Registers ChangedCallback delegates under handles from Djinee and raises them when Djinee calls
 * back with only the handle. Create stores the delegate, TryRaise raises it with the shared empty
 * arguments, and Destroy removes the handle from the static registeredHandlers dictionary.
 */
namespace BradaTo.SDK
{
    internal static class ChangedMap
    {
        /// <summary>
        /// Keyed by the handle Create received from Djinee; a repeated handle makes Add throw.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Static, so one pair of delegates stays reachable and is passed to every Create.
        /// </summary>
        static Djinee.Changed_CallbackFunc tryRaise = new Djinee.Changed_CallbackFunc(TryRaise);
        static Djinee.Changed_CallbackDestroy destroy = new Djinee.Changed_CallbackDestroy(Destroy);

        internal static nint Create(ChangedCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.ChangedHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(ChangedCallback method)
        {
            // Returns the first matching handle, or IntPtr.Zero.
            foreach (var pair in registeredHandlers)
            {
                if (pair.Value.IsEqual(method))
                {
                    return pair.Key;
                }
            }

            return System.IntPtr.Zero;
        }

        internal static bool TryRaise(
            nint _handler)
        {
            // An unregistered handle returns false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            // The callback carries no payload, so every raise reuses the single Empty instance and
            // allocates nothing.
            var args = ChangedHandlerArgs.Empty;

            return eventData.TryRaise(args);
        }

        internal static void Destroy(nint _handler)
        {
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return;
            }

            registeredHandlers.Remove(_handler);
        }
    }
}
