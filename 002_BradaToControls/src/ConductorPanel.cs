/*
 * Code-behind for a panel user control whose constructor only loads its XAML-declared tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for conductor_panel.xaml
    /// </summary>
    public partial class ConductorPanel : UserControl
    {
        public ConductorPanel()
        {
            // Must run before any named element from the markup is used.
            InitializeComponent();
        }

        private void Window_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
