namespace BradaTo.SDK
{
    /// <summary>
    /// Predefined drawing modes
    /// </summary>
    public enum KFE_DrawMode
    {
        /// <summary>
        /// Only draw lines between the supporting points 
        /// </summary>
        Line = 0,

        /// <summary>
        /// Only fill the areas 
        /// </summary>
        Fill = 1,

        /// <summary>
        /// Draw lines and fill the areas 
        /// </summary>
        LineFill = 2
    }
}
