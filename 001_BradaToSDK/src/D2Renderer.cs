/*
 * Reads and sets the 2D renderer's show-statistics flag through static native calls that take no
 * instance handle.
 */
namespace BradaTo.SDK
{
    public class D2Renderer
    {
        public static bool GetShowStatistics()
        {
            var ret = Djinee.D2Renderer_GetShowStatistics();
            return ret;
        }

        public static void SetShowStatistics(bool showStatisics)
        {
            Djinee.D2Renderer_SetShowStatistics_bool(showStatisics);
        }
    }
}
