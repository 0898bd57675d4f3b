namespace BradaTo.SDK
{
    /// <summary>
    /// counterclockwise orientation rotation angle of an image
    /// </summary>
    public enum ImageRotation
    {
        /// <summary>
        /// zero
        /// </summary>
        Zero = 0,

        /// <summary>
        /// 90 counterclockwise
        /// </summary>
        CCW_90 = 1,

        /// <summary>
        /// 180 counterclockwise
        /// </summary>
        CCW_180 = 2,

        /// <summary>
        /// 270 counterclockwise
        /// </summary>
        CCW_270 = 3
    }
}
