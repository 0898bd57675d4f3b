namespace BradaTo.SDK
{
    /// <summary>
    /// Process-wide switch for the 3D renderer, with no instance state.
    /// </summary>
    public class D3Renderer
    {
        public static bool GetShowStatistics()
        {
            var ret = Djinee.D3Renderer_GetShowStatistics();
            return ret;
        }

        public static void SetShowStatistics(bool showStatisics)
        {
            Djinee.D3Renderer_SetShowStatistics_bool(showStatisics);
        }
    }
}
