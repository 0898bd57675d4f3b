/*
 * Keeps BagelCallback delegates registered under handles from Djinee. Create pairs a new handle
 * with the delegate, TryRaise wraps the raw request pointer as a BagelRequest and raises the event
 * for that handle, and Destroy removes it. All state lives in the static registeredHandlers
 * dictionary, and TryRaise finds nothing for a handle that Create did not register or that Destroy
 * has already removed.
 */
namespace BradaTo.SDK
{
    internal static class BagelMap
    {
        /// <summary>
        /// Handle to EventData. Adding a handle that is already present throws.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Stored statically so the same delegate objects stay alive and are reused for every
        /// handle.
        /// </summary>
        static Djinee.Bagel_CallbackFunc tryRaise = new Djinee.Bagel_CallbackFunc(TryRaise);
        static Djinee.Bagel_CallbackDestroy destroy = new Djinee.Bagel_CallbackDestroy(Destroy);

        internal static nint Create(BagelCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.BagelHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(BagelCallback method)
        {
            // The search is linear and stops at the first matching entry; IntPtr.Zero signals no
            // match.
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
            nint _request)
        {
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            BagelRequest request;
            // A zero request pointer yields a null Request.
            if (System.IntPtr.Zero == _request)
            {
                request = null;
            }
            else
            {
                var cachedData = false;
                request = BagelRequest.Factory.Get(out cachedData, _request);
                // The pointer is released here only if the factory reports cachedData.
                if (cachedData)
                {
                    Djinee.BagelRequest_Release(_request);
                }
            }
            var args = new BagelHandlerArgs(request);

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
