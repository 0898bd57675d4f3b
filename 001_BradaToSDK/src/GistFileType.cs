using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Supported file types
    /// </summary>
    public enum GistFileType
    {
        /// <summary>
        /// XYZ points
        /// </summary>
        XYZ = 0,

        /// <summary>
        /// World file
        /// </summary>
        TFW = 1,

        /// <summary>
        /// Map cutout info
        /// </summary>
        ECK = 2,

        /// <summary>
        /// Wavefront
        /// </summary>
        Obj = 3,

        /// <summary>
        /// Object
        /// </summary>
        BradaToObj = 4,

        /// <summary>
        /// Vissim animation text
        /// </summary>
        VissimAniTxt = 5,

        /// <summary>
        /// ESRI shapefile
        /// </summary>
        Shape = 6,

        /// <summary>
        /// Survey CSV
        /// </summary>
        VermesnCSV = 7
    }
}
