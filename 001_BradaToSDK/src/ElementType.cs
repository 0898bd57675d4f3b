namespace BradaTo.SDK
{
    /// <summary>
    /// Types of an axis element
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// Linear section
        /// </summary>
        Line = 0,

        /// <summary>
        /// Circular section
        /// </summary>
        Circle = 1,

        /// <summary>
        /// Clothoide-section
        /// </summary>
        Clothoide = 2,

        /// <summary>
        /// Schramm curve
        /// </summary>
        Schramm = 3,

        /// <summary>
        /// Schramm curve with one parameter
        /// </summary>
        Schramm1F = 4,

        /// <summary>
        /// Bloss curve
        /// </summary>
        Bloss = 5,

        /// <summary>
        /// Bloss curve with one bloss parameter
        /// </summary>
        Bloss1F = 6,

        /// <summary>
        /// Filler section
        /// </summary>
        Other = 7,

        /// <summary>
        /// Step 
        /// </summary>
        Sprung = 8,

        /// <summary>
        /// Elevation constant
        /// </summary>
        Constant = 9
    }
}
