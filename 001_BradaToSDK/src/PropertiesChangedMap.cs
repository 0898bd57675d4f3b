/*
 * Registers PropertiesChangedCallback delegates under handles from Djinee. Create stores the
 * delegate, TryRaise wraps the raw argument pointer as a PropertiesChangedArg, puts it in
 * PropertiesChangedHandlerArgs and raises the event, and Destroy removes the handle. The only
 * shared state is the static registeredHandlers dictionary, and TryRaise can reach only handles
 * that are still registered.
 */
namespace BradaTo.SDK
{
    internal static class PropertiesChangedMap
    {
        /// <summary>
        /// Each handle maps to one EventData; Add throws on a handle that is already present.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// The static fields keep the same two delegate objects reachable, and every Create passes
        /// them.
        /// </summary>
        static Djinee.PropertiesChanged_CallbackFunc tryRaise = new Djinee.PropertiesChanged_CallbackFunc(TryRaise);
        static Djinee.PropertiesChanged_CallbackDestroy destroy = new Djinee.PropertiesChanged_CallbackDestroy(Destroy);

        internal static nint Create(PropertiesChangedCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.PropertiesChangedHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(PropertiesChangedCallback method)
        {
            // Linear scan that returns the first matching handle or IntPtr.Zero.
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
            nint _args)
        {
            // Unknown or destroyed handles return false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            PropertiesChangedArg args;
            if (System.IntPtr.Zero == _args)
            {
                args = null;
            }
            else
            {
                var cachedData = false;
                // The wrapped value is named args, so the event arguments built from it below are
                // named handlerArgs.
                args = PropertiesChangedArg.Factory.Get(out cachedData, _args);
                // The pointer is released here only when the factory reports cachedData.
                if (cachedData)
                {
                    Djinee.PropertiesChangedArg_Release(_args);
                }
            }
            var handlerArgs = new PropertiesChangedHandlerArgs(args);

            return eventData.TryRaise(handlerArgs);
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
