/*
 * Routes GradienteTransformCallback delegates through handles from Djinee. Create registers a
 * delegate and returns its handle, TryRaise builds GradienteTransformHandlerArgs from the station,
 * height and route element pointer and raises the event, and Destroy removes the handle. The
 * static registeredHandlers dictionary holds all registrations.
 */
namespace BradaTo.SDK
{
    internal static class GradienteTransformMap
    {
        /// <summary>
        /// One EventData per handle; a duplicate handle makes Add throw.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// The static fields keep these delegate objects reachable, and every Create passes the
        /// same pair.
        /// </summary>
        static Djinee.GradienteTransform_CallbackFunc tryRaise = new Djinee.GradienteTransform_CallbackFunc(TryRaise);
        static Djinee.GradienteTransform_CallbackDestroy destroy = new Djinee.GradienteTransform_CallbackDestroy(Destroy);

        internal static nint Create(GradienteTransformCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.GradienteTransformHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(GradienteTransformCallback method)
        {
            // Returns the first handle whose EventData matches the delegate, or IntPtr.Zero.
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
            nint station,
            nint height,
            nint _achse)
        {
            // An unknown handle returns false and skips wrapping.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            // Only the route element is wrapped. Station and height reach the arguments as the raw
            // nint values that were passed in.
            RouteElement2D achse;
            if (System.IntPtr.Zero == _achse)
            {
                achse = null;
            }
            else
            {
                var cachedData = false;
                achse = RouteElement2D.Factory.Get(out cachedData, _achse);
                // Release runs on the route element pointer only when the factory reports
                // cachedData.
                if (cachedData)
                {
                    Djinee.RouteElement2D_Release(_achse);
                }
            }
            var args = new GradienteTransformHandlerArgs(station, height, achse);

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
