/*
 * Like the drop-down field row, except that the fixed value is typed as text.
 */
namespace BradaTo.Controls
{
    public interface Convert_ShapeCSV_FieldData_Text_IVM
    {
        string Description { get; }
        ComboBoxIVM ComboBox_FieldName { get; }
       bool UseFixedValue { get; set; }
        string CheckBox_Description { get; }
        string TextBox_FixedValue { get; set; }
    }
}
