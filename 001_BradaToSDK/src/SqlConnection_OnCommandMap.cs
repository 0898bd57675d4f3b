/*
 * Keeps SqlConnection_OnCommandCallback delegates registered under handles from Djinee. Create
 * stores the delegate, TryRaise wraps the raw task pointer as a SqlCommandTask and raises the
 * event for that handle, and Destroy removes it. All three methods share the static
 * registeredHandlers dictionary, and a destroyed or unknown handle makes TryRaise return false.
 */
namespace BradaTo.SDK
{
    internal static class SqlConnection_OnCommandMap
    {
        /// <summary>
        /// Keyed by the handle Create received; Add throws if the same handle is added twice.
        /// </summary>
        static System.Collections.Generic.Dictionary<nint, EventData> registeredHandlers = new System.Collections.Generic.Dictionary<nint, EventData>();

        /// <summary>
        /// The static fields keep these delegate objects reachable, and the same pair is given to
        /// every Create.
        /// </summary>
        static Djinee.SqlConnection_OnCommand_CallbackFunc tryRaise = new Djinee.SqlConnection_OnCommand_CallbackFunc(TryRaise);
        static Djinee.SqlConnection_OnCommand_CallbackDestroy destroy = new Djinee.SqlConnection_OnCommand_CallbackDestroy(Destroy);

        internal static nint Create(SqlConnection_OnCommandCallback method)
        {
            ILog.Assert(null != method);

            var eventData = new EventData(method);

            var handler = Djinee.SqlConnection_OnCommandHandler_Create(tryRaise, destroy);

            registeredHandlers.Add(handler, eventData);

            return handler;
        }

        internal static nint TryGetHandler(SqlConnection_OnCommandCallback method)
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
            nint _task)
        {
            if (!registeredHandlers.ContainsKey(_handler))
            {
                return false;
            }

            var eventData = registeredHandlers[_handler];

            SqlCommandTask task;
            // A zero task pointer yields a null Task.
            if (System.IntPtr.Zero == _task)
            {
                task = null;
            }
            else
            {
                var cachedData = false;
                task = SqlCommandTask.Factory.Get(out cachedData, _task);
                // Release is called on the incoming pointer only when the factory reports
                // cachedData.
                if (cachedData)
                {
                    Djinee.SqlCommandTask_Release(_task);
                }
            }
            var args = new SqlConnection_OnCommandHandlerArgs(task);

            return eventData.TryRaise(args);
        }

        /// <summary>
        /// Unknown handles are ignored, so removing the same handle twice is harmless.
        /// </summary>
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
