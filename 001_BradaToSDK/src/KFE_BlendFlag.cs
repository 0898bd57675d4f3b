using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the flags for translucent structures
    /// </summary>
    public enum KFE_BlendFlag
    {
        /// <summary>
        /// Half transparency 
        /// </summary>
        Transparent = 0,

        /// <summary>
        /// Alpha channel
        /// </summary>
        Alpha = 1
    }
}
