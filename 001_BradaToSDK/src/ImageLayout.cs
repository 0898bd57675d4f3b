using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Buffer image layout, can be top to bottom or, bottom to top
    /// </summary>
    public enum ImageLayout
    {
        /// <summary>
        /// line order top to bottom, each line forward
        /// </summary>
        TopToBottom = 0,

        /// <summary>
        /// line order bottom to top, each line forward
        /// </summary>
        BottomToTop = 1
    }
}
