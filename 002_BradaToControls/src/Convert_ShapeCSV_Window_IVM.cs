/*
 * Shape-CSV conversion window contract: a title plus the conversion view model.
 */
namespace BradaTo.Controls
{
    public interface Convert_ShapeCSV_Window_IVM
    {
        string IDS_Convert_ShapeCSV_WindowTitle { get; }

        Convert_ShapeCSV_IVM Convert_ShapeCSVVM { get; }
    }
}
