namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="PropertiesChangedCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class PropertiesChangedHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The actual argument.
        /// </summary>
        public PropertiesChangedArg Args;

        /// <summary>
        /// The constructor.
        /// </summary>
        public PropertiesChangedHandlerArgs(
            PropertiesChangedArg args)
        {
            // Null when native code passes a zero pointer.
            Args = args;
        }
    }
}
