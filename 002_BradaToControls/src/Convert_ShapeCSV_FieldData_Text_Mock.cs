/*
 * Text-input counterpart of the drop-down field-data mock: it has the same label, field-name combo
 * box and checkbox, but the fixed value is a plain settable string prefilled with sample text.
 */
namespace BradaTo.Controls
{
  internal class Convert_ShapeCSV_FieldData_Text_Mock : Convert_ShapeCSV_FieldData_Text_IVM
  {
    public Convert_ShapeCSV_FieldData_Text_Mock()
    {
      this.Description = "Value";
      this.ComboBox_FieldName = new ComboBoxMock();
      this.CheckBox_Description = "use fixed Value";
      this.TextBox_FixedValue = "fixed Value";
    }
    public string Description {get; private set;}
    public ComboBoxIVM ComboBox_FieldName { get; private set; }
    public bool UseFixedValue {get; set;}
    public string CheckBox_Description {get; private set;}
    public string TextBox_FixedValue {get; set;}
  }
}
