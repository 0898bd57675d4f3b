namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the layer value for the scene.
    /// </summary>
    public enum KFE_SceneLayer
    {
        /// <summary>
        /// Weather layer
        /// </summary>
        CLOUDS = 0,

        /// <summary>
        /// Numeric values below are passed as layer codes; renumbering would change existing layer
        /// assignments.
        /// </summary>
        MODEL = 1,

        MODEL_ENVIRONMENT = 2,

        SCENE = 3,

        SPLINE = 4,

        TRAFFIC = 5,

        OVERSCENE = 6,

        NET = 7,

        HISTORICALCYCLE = 8,

        CYCLE = 9,

        BOX = 10,

        SELECTOR = 11,

        UI = 12
    }
}
