namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="ElevationSection_LoadRequestedCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class ElevationSection_LoadRequestedHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// Der Höhenabschnitt
        /// </summary>
        public ElevationSection Self;

        /// <summary>
        /// The constructor.
        /// </summary>
        public ElevationSection_LoadRequestedHandlerArgs(
            ElevationSection self)
        {
            // Null when native code passes a zero pointer.
            Self = self;
        }
    }
}
