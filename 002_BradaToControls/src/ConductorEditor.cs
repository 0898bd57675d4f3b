/*
 * Code-behind for an editor user control that has no behaviour of its own beyond its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for conductor_editor.xaml
    /// </summary>
    public partial class ConductorEditor : UserControl
    {
        public ConductorEditor()
        {
            // Builds the element tree declared in the markup.
            InitializeComponent();
        }
    }
}
