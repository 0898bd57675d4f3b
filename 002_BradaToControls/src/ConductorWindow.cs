/*
 * Code-behind for a window whose constructor only loads its XAML content and sets no data context.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Automation;


namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for conductor_window.xaml
    /// </summary>
    public partial class ConductorWindow : Window
    {
        public ConductorWindow()
        {
            // Builds the element tree declared in the markup.
            InitializeComponent();
        }
    }
}
