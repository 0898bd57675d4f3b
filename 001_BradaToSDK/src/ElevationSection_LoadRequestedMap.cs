/*
 * Binds ElevationSection_LoadRequestedCallback delegates to handles from Djinee. Create registers
 * the delegate under a fresh handle, TryRaise wraps the raw section pointer as an ElevationSection
 * and raises the event, and Destroy removes the handle. The static registeredHandlers dictionary
 * is the only shared state, and TryRaise can reach only handles that Create registered and Destroy
 * has not yet removed.
 */
namespace BradaTo.SDK
{
    internal static class ElevationSection_LoadRequestedMap
    {
        /// <summary>
        /// Maps each handle to one EventData; Add throws if the handle is already present.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Kept in static fields so the delegates given to Djinee remain reachable and the same
        /// ones are reused.
        /// </summary>
        static Djinee.ElevationSection_LoadRequested_CallbackFunc tryRaise = new Djinee.ElevationSection_LoadRequested_CallbackFunc(TryRaise);
        static Djinee.ElevationSection_LoadRequested_CallbackDestroy destroy = new Djinee.ElevationSection_LoadRequested_CallbackDestroy(Destroy);

        internal static nint Create(ElevationSection_LoadRequestedCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.ElevationSection_LoadRequestedHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(ElevationSection_LoadRequestedCallback method)
        {
            // Linear search in dictionary order, returning the first match or IntPtr.Zero.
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
            nint _handler,
            nint _self)
        {
            // Returns false for handles that were never created or were already destroyed.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            ElevationSection self;
            // A zero pointer gives a null Self.
            if (System.IntPtr.Zero == _self)
            {
                self = null;
            }
            else
            {
                var cachedData = false;
                self = ElevationSection.Factory.Get(out cachedData, _self);
                // The pointer is released only when the factory reports cachedData; otherwise this
                // method does not release it.
                if (cachedData)
                {
                    Djinee.ElevationSection_Release(_self);
                }
            }
            var args = new ElevationSection_LoadRequestedHandlerArgs(self);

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
