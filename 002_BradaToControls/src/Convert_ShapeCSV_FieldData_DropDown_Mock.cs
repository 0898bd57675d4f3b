/*
 * Stands in for the drop-down field-data view model with fixed sample content: a label, a
 * field-name combo box, a fixed-value checkbox and a second combo box that holds the fixed value
 * itself.
 */
namespace BradaTo.Controls
{
  internal class Convert_ShapeCSV_FieldData_DropDown_Mock : Convert_ShapeCSV_FieldData_DropDown_IVM
  {
    public Convert_ShapeCSV_FieldData_DropDown_Mock()
    {
      this.Description = "Value";
      this.ComboBox_FieldName = new ComboBoxMock();
      this.CheckBox_Description = "use fixed Value";
      this.ComboBox_FixedValue = new ComboBoxMock();
    }
    public string Description {get; private set;}
    public ComboBoxIVM ComboBox_FieldName { get; private set; }
    /// <summary>
    /// The only member callers can set; it starts false, so the fixed-value option begins
    /// unchecked.
    /// </summary>
    public bool UseFixedValue {get; set;}
    public string CheckBox_Description {get; private set;}
    public ComboBoxIVM ComboBox_FixedValue { get; private set; }
  }
}
