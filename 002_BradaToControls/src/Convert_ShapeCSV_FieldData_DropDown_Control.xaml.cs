/*
 * Switches a field's source between a field-name combo box and a fixed-value combo box. Each
 * handler enables one input and disables the other, so exactly one of the two is editable after
 * either runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for Convert_ShapeCSV_FieldData_DropDown_Control.xaml
    /// </summary>
    public partial class Convert_ShapeCSV_FieldData_DropDown_Control : UserControl
    {
        #region Constructor

        public Convert_ShapeCSV_FieldData_DropDown_Control()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        private void CheckBox_UseFixedValue_Checked(object sender, RoutedEventArgs e)
        {
            // The fixed value replaces the field name, so field-name selection is locked.
            ComboBox_FieldName.IsEnabled = false;
            ComboBox_FixedValue.IsEnabled = true;
        }

        private void CheckBox_UseFixedValue_Unchecked(object sender, RoutedEventArgs e)
        {
            ComboBox_FieldName.IsEnabled = true;
            ComboBox_FixedValue.IsEnabled = false;
        }

        #endregion
    }
}
