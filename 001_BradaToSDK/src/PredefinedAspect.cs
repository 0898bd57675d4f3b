namespace BradaTo.SDK
{
    /// <summary>
    /// Predefined Aspect name
    /// </summary>
    public enum PredefinedAspect
    {
        /// <summary>
        /// pontAspect
        /// </summary>
        PointAspect,
        /// <summary>
        /// areaAspect
        /// </summary>
        AreaAspect,
        /// <summary>
        /// VolumeAspect
        /// </summary>
        VolumeAspect,
        /// <summary>
        /// SurfaceAspect
        /// </summary>
        SurfaceAspect,
        /// <summary>
        /// ShapeAspect
        /// </summary>
        ShapeAspect,
        /// <summary>
        /// MeshGeometry3DAspect
        /// </summary>
        MeshGeometry3DAspect,
        /// <summary>
        /// PointSourceAspect
        /// </summary>
        PointSourceAspect,
        /// <summary>
        /// AbstractBorehole is the only member without the Aspect suffix and takes the next
        /// implicit value, 7. Add new members after it, because inserting one earlier renumbers
        /// every member that follows.
        /// </summary>
        AbstractBorehole
    }
}
