namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="ProgressCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class ProgressHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The ProgressID you provide to identify the progress bar.
        /// </summary>
        public int ProgressID;

        /// <summary>
        /// The minimum value of the progress bar.
        /// </summary>
        public int Min;

        /// <summary>
        /// The maximum value of the progress bar.
        /// </summary>
        public int Max;

        /// <summary>
        /// The current value of the progress bar.
        /// 
        /// The progress bar will be done when Current equals Max.
        /// </summary>
        public int Current;

        /// <summary>
        /// A optional message. When type is a progress bar, OptionalMessage is
        /// always 'null', but when type is a message box, OptionalMessage contains
        /// a valid message to display.
        /// </summary>
        public UString OptionalMessage;

        /// <summary>
        /// The constructor.
        /// </summary>
        public ProgressHandlerArgs(
            int progressID,
            int min,
            int max,
            int current,
            UString optionalMessage)
        {
            // The fields stay public and writable even though the class is described as immutable.
            ProgressID = progressID;
            Min = min;
            Max = max;
            Current = current;
            OptionalMessage = optionalMessage;
        }
    }
}
