/*
 * Code-behind for a user control that has no behaviour of its own beyond its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for anchor_item.xaml
    /// </summary>
    public partial class AnchorItemControl : UserControl
    {
        public AnchorItemControl()
        {
            // Builds the element tree declared in the markup.
            InitializeComponent();
        }
    }
}
