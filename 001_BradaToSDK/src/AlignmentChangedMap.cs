/*
 * Maps handles from Djinee to AlignmentChangedCallback delegates. Create registers a delegate
 * under a new handle, TryRaise turns the raw change pointer into an IAlignmentChanged and raises
 * the event for that handle, and Destroy removes the handle. The three methods share
 * registeredHandlers, so a handle must come from Create before TryRaise can reach its delegate.
 */
namespace BradaTo.SDK
{
    internal static class AlignmentChangedMap
    {
        /// <summary>
        /// Each handle maps to exactly one EventData; Add throws if Djinee hands back a handle that
        /// is still registered.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// These static delegate instances are what Djinee receives on every Create, and the fields
        /// keep them reachable.
        /// </summary>
        static Djinee.AlignmentChanged_CallbackFunc tryRaise = new Djinee.AlignmentChanged_CallbackFunc(TryRaise);
        static Djinee.AlignmentChanged_CallbackDestroy destroy = new Djinee.AlignmentChanged_CallbackDestroy(Destroy);

        internal static nint Create(AlignmentChangedCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.AlignmentChangedHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(AlignmentChangedCallback method)
        {
            // Returns the first registered handle whose EventData matches, or IntPtr.Zero if none
            // does.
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
            nint _change)
        {
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            IAlignmentChanged change;
            // A zero pointer gives a null Change in the arguments instead of a wrapper.
            if (System.IntPtr.Zero == _change)
            {
                change = null;
            }
            else
            {
                var cachedData = false;
                change = IAlignmentChanged.Factory.Get(out cachedData, _change);
                // Only when the factory reports cachedData is the incoming pointer released here.
                if (cachedData)
                {
                    Djinee.IAlignmentChanged_Release(_change);
                }
            }
            var args = new AlignmentChangedHandlerArgs(change);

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
