namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the mode of 3D viewer to display the point cloud
    /// </summary>
    public enum PointCloudDrawMode
    {
        /// <summary>
        /// will draw the point cloud within a box in world space
        /// </summary>      
        WorldBox = 0,
        /// <summary>
        /// will draw the point cloud on a 2D screen plane
        /// </summary>
        ScreenPlane = 1
    }
}
