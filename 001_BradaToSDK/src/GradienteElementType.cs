namespace BradaTo.SDK
{
    /// <summary>
    /// Types of elevation sections
    /// </summary>
    public enum GradienteElementType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Linear
        /// </summary>
        Line = 0,

        /// <summary>
        /// Parabola
        /// </summary>
        Parabel = 1,

        /// <summary>
        /// k1D-Curve
        /// </summary>
        Curve1D = 2
    }
}
