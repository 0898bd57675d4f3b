namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="ChangedCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class ChangedHandlerArgs : System.EventArgs
    {
        // Mind this about any changes to this class:
        // Make sure that you use an event argument with this Callback/Handler.

        private ChangedHandlerArgs()
        {
        }

        /// <summary>
        /// The argument always is empty.
        /// </summary>
        public static readonly ChangedHandlerArgs Empty = new ChangedHandlerArgs();
    }
}
