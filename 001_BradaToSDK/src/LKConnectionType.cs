namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies connection types
    /// </summary>
    public enum LKConnectionType
    {
        /// <summary>
        /// First section of a graph
        /// </summary>
        initial = 0,
        /// <summary>
        /// Connected section
        /// </summary>
        add = 1
    }
}
