namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="BagelCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class BagelHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The actual request.
        /// </summary>
        public BagelRequest Request;

        /// <summary>
        /// The constructor.
        /// </summary>
        public BagelHandlerArgs(
            BagelRequest request)
        {
            // Null when native code passes a zero pointer.
            Request = request;
        }
    }
}
