/*
 * Pairs a sample window title with a fresh geometry-optimizer mock; private setters keep both
 * fixed after construction.
 */
namespace BradaTo.Controls
{
  internal class Geometry_Optimizer_Window_Mock : Geometry_Optimizer_Window_IVM
  {
    public Geometry_Optimizer_Window_Mock()
    {
      this.IDS_Geometry_Optimizer_WindowTitle = "Ich bin das Fenster";
      this.Geometry_Optimizer = new Geometry_Optimizer_Mock();
    }

    public string IDS_Geometry_Optimizer_WindowTitle { get; private set; }

    public Geometry_Optimizer_IVM Geometry_Optimizer { get; private set; }
  }
}
