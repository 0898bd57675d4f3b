namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the horizontal aligment of text
    /// </summary>
    public enum HAlignment
    {
        /// <summary>
        /// left 
        /// </summary>
        Left = 0,

        /// <summary>
        /// right
        /// </summary>
        Right = 1,

        /// <summary>
        /// center 
        /// </summary>
        Center = 2
    }
}
