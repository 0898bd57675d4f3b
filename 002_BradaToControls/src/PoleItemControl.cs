/*
 * Code-behind for an item control that has no behaviour of its own beyond its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Automation;


namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for pole_item.xaml
    /// </summary>
    public partial class PoleItemControl : UserControl
    {
        public PoleItemControl()
        {
            // Builds the element tree declared in the markup.
            InitializeComponent();
        }
    }
}
