namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="ADVParser_HandleObjectCallbackCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class ADVParser_HandleObjectCallbackHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The object
        /// </summary>
        public ADVObject AdvObject;

        /// <summary>
        /// The constructor.
        /// </summary>
        public ADVParser_HandleObjectCallbackHandlerArgs(
            ADVObject advObject)
        {
            // Null when native code passes a zero pointer.
            AdvObject = advObject;
        }
    }
}
