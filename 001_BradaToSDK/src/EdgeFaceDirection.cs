using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Enum to store directions
    /// </summary>
    public enum EdgeFaceDirection
    {
        /// <summary>
        /// Left side
        /// </summary>
        Left = 0,

        /// <summary>
        /// Right side
        /// </summary>
        Right = 1
    }
}
