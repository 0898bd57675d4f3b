/*
 * Binds RequestResourceCallback delegates to handles from Djinee. Create registers the delegate
 * and returns its handle, TryRaise wraps the raw request pointer as a RequestResource and raises
 * the event with RequestResourceHandlerArgs, and Destroy removes the handle. The static
 * registeredHandlers dictionary holds every registration, so a handle is usable in TryRaise only
 * between Create and Destroy.
 */
namespace BradaTo.SDK
{
    internal static class RequestResourceMap
    {
        /// <summary>
        /// Handle to EventData; Add throws when a handle is already registered.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Held statically so the delegates given to Djinee stay reachable, and the same pair
        /// serves every handle.
        /// </summary>
        static Djinee.RequestResource_CallbackFunc tryRaise = new Djinee.RequestResource_CallbackFunc(TryRaise);
        static Djinee.RequestResource_CallbackDestroy destroy = new Djinee.RequestResource_CallbackDestroy(Destroy);

        internal static nint Create(RequestResourceCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.RequestResourceHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(RequestResourceCallback method)
        {
            // The search is linear and returns the first match; IntPtr.Zero means no registration
            // uses this delegate.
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
            nint _requestData)
        {
            // An unregistered handle returns false before any wrapping.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            RequestResource requestData;
            // A zero pointer passes null to the handler arguments.
            if (System.IntPtr.Zero == _requestData)
            {
                requestData = null;
            }
            else
            {
                var cachedData = false;
                requestData = RequestResource.Factory.Get(out cachedData, _requestData);
                // The pointer is released only when the factory reports cachedData.
                if (cachedData)
                {
                    Djinee.RequestResource_Release(_requestData);
                }
            }
            var args = new RequestResourceHandlerArgs(requestData);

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
