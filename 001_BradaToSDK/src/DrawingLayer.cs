namespace BradaTo.SDK
{
    /// <summary>
    /// Layers for drawing order
    /// </summary>
    public enum DrawingLayer
    {
        /// <summary>
        /// 3D-model
        /// </summary>
        Model = 0,

        /// <summary>
        /// Lines and areas
        /// </summary>
        LinesAndAreas = 1,

        /// <summary>
        /// Construction lines
        /// </summary>
        ConstructionLines = 2,

        /// <summary>
        /// Scene
        /// </summary>
        Scene = 3,

        /// <summary>
        /// Foreground scene
        /// </summary>
        AboveScene = 4
    }
}
