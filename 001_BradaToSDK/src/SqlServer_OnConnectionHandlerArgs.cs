namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="SqlServer_OnConnectionCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class SqlServer_OnConnectionHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// connection
        /// </summary>
        public SqlConnection Connection;

        /// <summary>
        /// The constructor.
        /// </summary>
        public SqlServer_OnConnectionHandlerArgs(
            SqlConnection connection)
        {
            // Null when native code passes a zero pointer.
            Connection = connection;
        }
    }
}
