/*
 * One field row: a field-name combo, a fixed-value flag with its checkbox caption, and a combo for
 * the fixed value.
 */
namespace BradaTo.Controls
{
    public interface Convert_ShapeCSV_FieldData_DropDown_IVM
    {
        string Description { get; }
        ComboBoxIVM ComboBox_FieldName { get; }
        bool UseFixedValue { get; set; }
        string CheckBox_Description { get; }
        ComboBoxIVM ComboBox_FixedValue { get; }
    }
}
