/*
 * Wraps one conversion mock under a sample window title and exposes the inner view model only
 * through its interface type.
 */
namespace BradaTo.Controls
{
  internal class Convert_ShapeCSV_Window_Mock : Convert_ShapeCSV_Window_IVM
  {
    public Convert_ShapeCSV_Window_Mock()
    {
      this.IDS_Convert_ShapeCSV_WindowTitle = "Ich bin das Fenster";
      this.Convert_ShapeCSVVM = new Convert_ShapeCSV_Mock();
    }

    public string IDS_Convert_ShapeCSV_WindowTitle { get; private set; }

    public Convert_ShapeCSV_IVM Convert_ShapeCSVVM { get; private set; }

  }
}
