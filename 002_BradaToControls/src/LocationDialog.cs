using System.Windows.Controls;
using System.Windows.Data;

namespace BradaTo.Controls
{
    /// <summary>
    /// Location picker for a LocationDialogIVM as DataContext: the editable location text and a
    /// button that runs CMD; Description is the tooltip.
    /// </summary>
    public class LocationDialog : UserControl
    {
        public LocationDialog()
        {
            var button = new Button { Content = "..." };
            button.SetBinding(Button.CommandProperty, "CMD");
            DockPanel.SetDock(button, Dock.Right);

            var location = new TextBox();
            location.SetBinding(TextBox.TextProperty, new Binding("LocationString") { Mode = BindingMode.TwoWay });

            var panel = new DockPanel();
            panel.Children.Add(button);
            panel.Children.Add(location);
            Content = panel;
            SetBinding(ToolTipProperty, "Description");
        }
    }
}
