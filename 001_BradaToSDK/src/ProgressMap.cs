/*
 * Connects ProgressCallback delegates to handles from Djinee. Create stores the delegate under a
 * new handle, TryRaise packs the progress ID, range, current value and optional message into
 * ProgressHandlerArgs and raises the event, and Destroy unregisters the handle. All three methods
 * use the static registeredHandlers dictionary.
 */
namespace BradaTo.SDK
{
    internal static class ProgressMap
    {
        /// <summary>
        /// Handle to EventData; Add throws on a handle that is already present.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Static, so the delegates given to Djinee stay reachable and are shared by every handle.
        /// </summary>
        static Djinee.Progress_CallbackFunc tryRaise = new Djinee.Progress_CallbackFunc(TryRaise);
        static Djinee.Progress_CallbackDestroy destroy = new Djinee.Progress_CallbackDestroy(Destroy);

        internal static nint Create(ProgressCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.ProgressHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(ProgressCallback method)
        {
            // The first match in dictionary order is returned; IntPtr.Zero means none.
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
            int progressID,
            int min,
            int max,
            int current,
            nint _optionalMessage)
        {
            // A handle that is not registered returns false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            // A zero pointer gives a null OptionalMessage; any other value is wrapped in a new
            // UString on each call.
            UString optionalMessage = (System.IntPtr.Zero != _optionalMessage) ? new UString(_optionalMessage) : null;

            var args = new ProgressHandlerArgs(
                progressID,
                min,
                max,
                current,
                optionalMessage);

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
