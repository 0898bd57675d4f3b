namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="SqlConnection_OnCommandCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class SqlConnection_OnCommandHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// task
        /// </summary>
        public SqlCommandTask Task;

        /// <summary>
        /// The constructor.
        /// </summary>
        public SqlConnection_OnCommandHandlerArgs(
            SqlCommandTask task)
        {
            // Null when native code passes a zero pointer.
            Task = task;
        }
    }
}
