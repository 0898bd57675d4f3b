namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies a direction
    /// </summary>
    public enum HeightFrom
    {
        /// <summary>
        /// From source  
        /// </summary>
        Source = 0,

        /// <summary>
        /// Into target
        /// </summary>
        Target
    }
}
