namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="TransformCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class TransformHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The number of points
        /// </summary>
        public int NumPoints;

        /// <summary>
        /// Sequence of X,Y,Z values
        /// </summary>
        public nint Xyz;

        /// <summary>
        /// The constructor.
        /// </summary>
        public TransformHandlerArgs(
            int numPoints,
            nint xyz)
        {
            // Xyz is a raw native pointer that holds NumPoints triples. For example, 4 points
            // means 12 values.
            NumPoints = numPoints;
            Xyz = xyz;
        }
    }
}
