namespace BradaTo.SDK
{
    /// <summary>
    /// specifies how to remove a part of the mesh 
    /// </summary>
    public enum MeshOperation
    {
        /// <summary>
        /// keep what is inside
        /// </summary>
        Cut = 0,

        /// <summary>
        /// clear what is inside
        /// </summary>
        Crop = 1,
    }
}
