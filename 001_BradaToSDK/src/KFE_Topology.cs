namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the structure of a model
    /// </summary>
    public enum KFE_Topology
    {
        /// <summary>
        /// Independent line pair
        /// </summary>
        LINES = 0,

        /// <summary>
        /// Any number of lines through one edge
        /// </summary>
        LINE_STRIP = 1,

        /// <summary>
        /// Quadrilaterals
        /// </summary>
        QUADS = 2,

        /// <summary>
        /// A string of the four corners of a quadrilateral
        /// </summary>
        QUAD_STRIP = 3,

        /// <summary>
        /// Independent triples of vertices
        /// </summary>
        TRIANGLES = 4,

        /// <summary>
        /// Any number of triangles that have an edge in common
        /// </summary>
        TRIANGLE_FAN = 5,

        /// <summary>
        /// Independent points
        /// </summary>
        POINTS = 6
    }
}
