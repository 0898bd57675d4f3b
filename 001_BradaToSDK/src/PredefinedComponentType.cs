namespace BradaTo.SDK
{
    /// <summary>
    /// Types of simulation components
    /// </summary>
    public enum PredefinedComponentType
    {
        /// <summary>
        /// Defined point component
        /// </summary>
        CompPointObject = 0,

        /// <summary>
        /// 3D-Model point component
        /// </summary>
        CompPointSourceObject = 1,

        /// <summary>
        /// Defined region component
        /// </summary>
        CompAreaObject = 2,

        /// <summary>
        /// Polyline component
        /// </summary>
        CompShapeObject = 3,

        /// <summary>
        /// Model component
        /// </summary>
        CompMeshObject = 4,

        /// <summary>
        /// Line elements
        /// </summary>
        CompGeometry3DObject = 5,

        /// <summary>
        /// Borehole component
        /// </summary>
        AbstractBorehole = 6
    }
}
