namespace BradaTo.SDK
{
    /// <summary>
    /// Describes how this height point should be calculated for 3D models.
    /// </summary>
    public enum HeightDefinitionType
    {
        /// <summary>
        /// Static absolute height
        /// </summary>
        Absolute = 0,

        /// <summary>
        /// Height difference to an integrated profile description
        /// </summary>
        Profile = 1,

        /// <summary>
        /// Reference to an elevation section and inclination height difference
        /// </summary>
        GradientWithInclination = 2,

        /// <summary>
        /// Reference to an elevation section and static height difference
        /// </summary>
        GradientHeight = 3,

        /// <summary>
        /// Reference to an elevation section and a height above the axis
        /// </summary>
        AxisHeight = 4,

        /// <summary>
        /// Height above a grid model
        /// </summary>
        ZGrid = 5,

        /// <summary>
        /// Life projection of the object on the underneath integrated surface model
        /// </summary>
        ModelProjection = 6,

        /// <summary>
        /// Dynamic projection of the object position to the wanted position on another object.
        /// </summary>
        RelativeToSpecialObject = 7,

        /// <summary>
        /// Projection downwards
        /// </summary>
        ObjectProjectionDown = 8,

        /// <summary>
        /// Projection upwards
        /// </summary>
        ObjectProjectionUp = 9,

        /// <summary>
        /// Unknown or invalid
        /// </summary>
        Unknown = 10
    }
}
