/*
 * Connects SqlServer_OnConnectionCallback delegates to handles from Djinee, recording a
 * caller-supplied event key with each one. Create writes the handle to both registeredHandlers and
 * handlerEvents, TryGetHandler matches on the delegate and the key together, TryRaise wraps the
 * connection pointer as a SqlConnection and raises the event, and Destroy removes the handle from
 * both dictionaries. Keeping the two dictionaries in step is what lets TryGetHandler index
 * handlerEvents directly.
 */
namespace BradaTo.SDK
{
    internal static class SqlServer_OnConnectionMap
    {
        /// <summary>
        /// Handle to EventData. Every key here also has an entry in handlerEvents.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// The event (server and open or close) each handle was created for, as one delegate may
        /// be subscribed to both events.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, object> handlerEvents = new System.Collections.Generic.Dictionary<nint, object>();

        /// <summary>
        /// Static, so the delegates given to Djinee stay reachable and the same pair is reused for
        /// every handle.
        /// </summary>
        static Djinee.SqlServer_OnConnection_CallbackFunc tryRaise = new Djinee.SqlServer_OnConnection_CallbackFunc(TryRaise);
        static Djinee.SqlServer_OnConnection_CallbackDestroy destroy = new Djinee.SqlServer_OnConnection_CallbackDestroy(Destroy);

        internal static nint Create(SqlServer_OnConnectionCallback method, object eventKey)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.SqlServer_OnConnectionHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);
            // Added right after registeredHandlers with the same handle, so both dictionaries
            // always hold the same keys.
            handlerEvents.Add(handler, eventKey);

            return handler;
        }

        /// <summary>
        /// Returns IntPtr.Zero when no registration for this event matches.
        /// </summary>
        internal static nint TryGetHandler(SqlServer_OnConnectionCallback method, object eventKey)
        {
            foreach (var pair in registeredHandlers)
            {
                // The static Equals handles null keys, and the handlerEvents lookup cannot miss
                // because Create and Destroy change both dictionaries together. For example, one
                // delegate registered under two event keys gets two handles, and each key finds
                // only its own handle.
                if (pair.Value.IsEqual(method) && Equals(handlerEvents[pair.Key], eventKey))
                {
                    return pair.Key;
                }
            }

            return System.IntPtr.Zero;
        }

        internal static bool TryRaise(
            nint _handler,
            nint _connection)
        {
            // An unknown handle returns false.
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            SqlConnection connection;
            if (System.IntPtr.Zero == _connection)
            {
                connection = null;
            }
            else
            {
                var cachedData = false;
                connection = SqlConnection.Factory.Get(out cachedData, _connection);
                // The connection pointer is released only when the factory reports cachedData.
                if (cachedData)
                {
                    Djinee.SqlConnection_Release(_connection);
                }
            }
            var args = new SqlServer_OnConnectionHandlerArgs(connection);

            return eventData.TryRaise(args);
        }

        internal static void Destroy(nint _handler)
        {
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return;
            }

            registeredHandlers.Remove(_handler);
            // Removed together with the registeredHandlers entry so the two dictionaries keep the
            // same keys.
            handlerEvents.Remove(_handler);
        }
    }
}
