namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="AlignmentChangedCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class AlignmentChangedHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The changeto the alignment
        /// </summary>
        public IAlignmentChanged Change;

        /// <summary>
        /// The constructor.
        /// </summary>
        public AlignmentChangedHandlerArgs(
            IAlignmentChanged change)
        {
            // Null when native code passes a zero pointer.
            Change = change;
        }
    }
}
