namespace BradaTo.SDK
{
    /// <summary>
    /// specifies a mouse button
    /// </summary>
    public enum MouseButton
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
        /// middle
        /// </summary>
        Middle = 2,

        /// <summary>
        /// invalid
        /// </summary>
        Invalid = 3
    }
}
