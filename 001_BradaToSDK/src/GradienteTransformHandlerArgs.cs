namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="GradienteTransformCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class GradienteTransformHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// Station and Height are raw native pointers that are passed through unchanged.
        /// </summary>
        public nint Station;

        public nint Height;

        /// <summary>
        /// Null when native code passes a zero pointer.
        /// </summary>
        public RouteElement2D Achse;

        /// <summary>
        /// The constructor.
        /// </summary>
        public GradienteTransformHandlerArgs(
            nint station,
            nint height,
            RouteElement2D achse)
        {
            Station = station;
            Height = height;
            Achse = achse;
        }
    }
}
