/*
 * Registers TransformCallback delegates under handles from Djinee and raises them with a point
 * count and a coordinate pointer. Create stores the delegate, TryRaise builds TransformHandlerArgs
 * from the raw values, and Destroy removes the handle from the static registeredHandlers
 * dictionary.
 */
namespace BradaTo.SDK
{
    internal static class TransformMap
    {
        /// <summary>
        /// One EventData per handle; a duplicate handle makes Add throw.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// The static fields keep these delegate objects reachable, and every Create passes them.
        /// </summary>
        static Djinee.Transform_CallbackFunc tryRaise = new Djinee.Transform_CallbackFunc(TryRaise);
        static Djinee.Transform_CallbackDestroy destroy = new Djinee.Transform_CallbackDestroy(Destroy);

        internal static nint Create(TransformCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.TransformHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(TransformCallback method)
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
            nint _handler,
            int numPoints,
            nint xyz)
        {
            // An unregistered handle returns false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            // Nothing is wrapped or released here: the point count and the xyz pointer value reach
            // the handler exactly as received.
            var args = new TransformHandlerArgs(
                numPoints,
                xyz);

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
