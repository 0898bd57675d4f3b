/*
 * Enables or disables two inputs, the point-interval text box and the clip-shape location dialog,
 * from check box handlers. Each Checked handler sets IsEnabled to true and each Unchecked handler
 * sets it to false, and no state is kept beyond those flags.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for Convert_ShapeCSV.xaml
    /// </summary>
    public partial class Convert_ShapeCSV : UserControl
    {
        #region Constructor

        public Convert_ShapeCSV()
        {
            // Builds the XAML elements, so the named fields the handlers touch exist only after
            // this runs.
            InitializeComponent();
        }

        #endregion

        #region Event

        private void CheckBox_PointIntervall_Checked(object sender, RoutedEventArgs e)
        {
            TextBox_PointIntervall.IsEnabled = true;
        }

        private void CheckBox_PointIntervall_Unchecked(object sender, RoutedEventArgs e)
        {
            TextBox_PointIntervall.IsEnabled = false;
        }

        private void CheckBox_Clip_Checked(object sender, RoutedEventArgs e)
        {
            LocationDialog_ClipShape.IsEnabled = true;
        }

        private void CheckBox_Clip_Unchecked(object sender, RoutedEventArgs e)
        {
            LocationDialog_ClipShape.IsEnabled = false;
        }

        #endregion
    }
}
