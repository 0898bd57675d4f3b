/*
 * Provides a sample geometry-optimizer view model with start and cancel buttons, a target-file
 * location dialog and a tolerance. Unlike most mocks here, every property has a public setter, so
 * callers can swap buttons or dialogs after construction.
 */
namespace BradaTo.Controls
{
  internal class Geometry_Optimizer_Mock : Geometry_Optimizer_IVM
  {
    public Geometry_Optimizer_Mock()
    {
      this.TextButton_Geometry_Optimizer_Start = new TextButtonMock(label: "Start");
      this.TextButton_Geometry_Optimizer_Cancel = new TextButtonMock(label: "Abbruch");
      this.LocationDialog_Optimize_Geometry_Obj_targetFile = new LocationDialogMock(description: @"path/to/targetPosition.dingens");
      // The tolerance is stored as a double, unlike the string-typed point interval in the
      // conversion mock.
      this.TextBox_Optimize_Geometry_tolerance = 0.1;
      this.IDS_Optimize_Geometry_Obj_tolerance = "Toleranze";
    }

    public TextButtonIVM TextButton_Geometry_Optimizer_Start { get; set; }

    public TextButtonIVM TextButton_Geometry_Optimizer_Cancel { get; set; }

    public LocationDialogIVM LocationDialog_Optimize_Geometry_Obj_targetFile { get; set; }

    public double TextBox_Optimize_Geometry_tolerance { get; set; }

    public string IDS_Optimize_Geometry_Obj_tolerance { get; set; }
  }
}
