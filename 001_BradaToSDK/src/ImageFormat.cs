using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Buffer image data format with 32-bit variants
    /// </summary>
    public enum ImageFormat
    {
        /// <summary>
        /// b blue, g green, r red, x unused, each byte per pixel
        /// </summary>
        BGRX = 0,

        /// <summary>
        /// b blue, g green, r red, a alpha channel, each byte per pixel
        /// </summary>
        BGRA = 1,

        /// <summary>
        /// r red, g green, b blue, x unused, each byte per pixel
        /// </summary>
        RGBX = 2,

        /// <summary>
        /// r red, g green, b blue, a alpha channel, each byte per pixel
        /// </summary>
        RGBA = 3,

        /// <summary>
        /// alias RGBX 32-bit
        /// </summary>
        RGB32Bit = 10,
	 
        /// <summary>
        /// alias BGRX 32-bit
        /// </summary>
        BGR32Bit = 11,
	 
        /// <summary>
        /// invalid logical format with 32-bit coding
        /// </summary>
        XXX32Bit = 12
    }
}
