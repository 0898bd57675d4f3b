namespace BradaTo.SDK
{
    /// <summary>
    /// Limit to construction operation
    /// </summary>
    public enum LandXML_ZoneSide
    {
        /// <summary>
        /// Left restricted
        /// </summary>
        Left = 0,
        /// <summary>
        /// Right restricted
        /// </summary>
        Right = 1,
        /// <summary>
        /// Totally restricted
        /// </summary>
        Both = 2
    }
}
