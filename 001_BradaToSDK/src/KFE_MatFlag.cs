namespace BradaTo.SDK
{
    /// <summary>
    /// Specifying of material flags
    /// </summary>
    public enum KFE_MatFlag
    {
        /// <summary>
        /// Lit 
        /// </summary>
        Light = 1,

        /// <summary>
        /// Lit on both sides 
        /// </summary>
        LightTwoSight = 2,

        /// <summary>
        /// Partial transparent 
        /// </summary>
        Blend = 4,

        /// <summary>
        /// Alpha test 
        /// </summary>
        AlphaTest = 8,

        /// <summary>
        /// Neighbor interpolated texture display 
        /// </summary>
        Interpolate = 32,

        /// <summary>
        /// Clamping of incomplete texture pixel 
        /// </summary>
        Clamp = 64,

        /// <summary>
        /// Depth test 
        /// </summary>
        ZTest = 128,

        /// <summary>
        /// Depth write 
        /// </summary>
        ZWrite = 256,

        /// <summary>
        /// Not visible from the back 
        /// </summary>
        BackfaceCulling = 512,

        /// <summary>
        /// No overall lighting 
        /// </summary>
        NoAmbient = 1024,

        /// <summary>
        /// Casts no shadow 
        /// </summary>
        CastNoShadow = 2048
    }
}
