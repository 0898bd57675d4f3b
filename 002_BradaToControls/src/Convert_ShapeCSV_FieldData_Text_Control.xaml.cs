/*
 * Switches a field's source between a field-name combo box and a typed fixed value in a text box.
 * Each handler enables one input and disables the other, so only one of the two is editable after
 * either runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for Convert_ShapeCSV_FieldData_Text_Control.xaml
    /// </summary>
    public partial class Convert_ShapeCSV_FieldData_Text_Control : UserControl
    {
        #region Constructor

        public Convert_ShapeCSV_FieldData_Text_Control()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        private void CheckBox_UseFixedValue_Checked(object sender, RoutedEventArgs e)
        {
            ComboBox_FieldName.IsEnabled = false;
            TextBox_FixedValue.IsEnabled = true;
        }

        private void CheckBox_UseFixedValue_Unchecked(object sender, RoutedEventArgs e)
        {
            // Restores field-name selection and locks the typed fixed value.
            ComboBox_FieldName.IsEnabled = true;
            TextBox_FixedValue.IsEnabled = false;
        }

        #endregion
    }
}
