/*
 * Window contract: a title string and the geometry optimizer view model.
 */
namespace BradaTo.Controls
{

    public interface Geometry_Optimizer_Window_IVM
    {
        // window title
        string IDS_Geometry_Optimizer_WindowTitle { get; }

        Geometry_Optimizer_IVM Geometry_Optimizer { get; }
    }
}
