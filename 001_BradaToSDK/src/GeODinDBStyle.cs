namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the database style in GeODin
    /// </summary>
    public enum GeODinDBStyle
    {
        /// <summary>
        /// HLUG
        /// </summary>
        HLUG = 0 ,

        /// <summary>
        /// BradaToViews
        /// </summary>
        BradaToViews =1
    }
}
