/*
 * Window shell whose constructor only builds its XAML content; it has no code-behind logic of its
 * own.
 */
using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for Convert_ShapeCSV_Window.xaml
    /// </summary>
    public partial class Convert_ShapeCSV_Window : Window
    {
        #region Constructor

        public Convert_ShapeCSV_Window()
        {
            InitializeComponent();
        }

        #endregion
    }
}
