/*
 * Maps handles from Djinee to PropertyChangedCallback delegates. Create registers a delegate under
 * a new handle, TryRaise wraps the raw property name pointer in a String and raises the event, and
 * Destroy removes the handle from the static registeredHandlers dictionary.
 */
namespace BradaTo.SDK
{
    internal static class PropertyChangedMap
    {
        /// <summary>
        /// One EventData per handle; a duplicate handle makes Add throw.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Static fields, so these delegates remain reachable and are passed to every Create.
        /// </summary>
        static Djinee.PropertyChanged_CallbackFunc tryRaise = new Djinee.PropertyChanged_CallbackFunc(TryRaise);
        static Djinee.PropertyChanged_CallbackDestroy destroy = new Djinee.PropertyChanged_CallbackDestroy(Destroy);

        internal static nint Create(PropertyChangedCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.PropertyChangedHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(PropertyChangedCallback method)
        {
            // Returns the first handle whose EventData matches, or IntPtr.Zero.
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
            nint _propertyName)
        {
            // A handle that is not registered returns false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            // A zero pointer gives a null PropertyName; any other value is wrapped in a new
            // String, with no release call in this method.
            String propertyName = (System.IntPtr.Zero != _propertyName) ? new String(_propertyName) : null;

            var args = new PropertyChangedHandlerArgs(propertyName);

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
