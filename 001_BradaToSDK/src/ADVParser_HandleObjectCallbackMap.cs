/*
 * Connects ADVParser_HandleObjectCallbackCallback delegates to handles obtained from Djinee.
 * Create gets a handle, pairs it with the delegate in the static registeredHandlers dictionary and
 * returns it. TryRaise looks the handle up, wraps the raw object pointer as an ADVObject and
 * raises the event through the stored EventData. Destroy drops the entry, after which TryRaise on
 * that handle returns false.
 */
namespace BradaTo.SDK
{
    internal static class ADVParser_HandleObjectCallbackMap
    {
        /// <summary>
        /// Keyed by the handle from Djinee; a handle can be stored only once, because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// Both delegates sit in static fields, so the same two objects stay reachable for the
        /// lifetime of the type and are passed to every Create call.
        /// </summary>
        static Djinee.ADVParser_HandleObjectCallback_CallbackFunc tryRaise = new Djinee.ADVParser_HandleObjectCallback_CallbackFunc(TryRaise);
        static Djinee.ADVParser_HandleObjectCallback_CallbackDestroy destroy = new Djinee.ADVParser_HandleObjectCallback_CallbackDestroy(Destroy);

        internal static nint Create(ADVParser_HandleObjectCallbackCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.ADVParser_HandleObjectCallbackHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(ADVParser_HandleObjectCallbackCallback method)
        {
            // This is a linear scan. The first entry whose EventData matches the delegate is
            // returned, and IntPtr.Zero means there is no match.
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
            nint _advObject)
        {
            // An unknown handle, such as one already passed to Destroy, returns false before any
            // wrapper is built.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            ADVObject advObject;
            if (System.IntPtr.Zero == _advObject)
            {
                advObject = null;
            }
            else
            {
                var cachedData = false;
                advObject = ADVObject.Factory.Get(out cachedData, _advObject);
                // Release is called on the incoming pointer only when the factory reports
                // cachedData; when it does not, nothing in this method releases it.
                if (cachedData)
                {
                    Djinee.ADVObject_Release(_advObject);
                }
            }
            var args = new ADVParser_HandleObjectCallbackHandlerArgs(advObject);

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
