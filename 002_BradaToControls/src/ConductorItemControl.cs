/*
 * Item control that turns a left-button release into a selection command on its view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Automation;


namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for conductor_item.xaml
    /// </summary>
    public partial class ConductorItemControl : UserControl
    {
        public ConductorItemControl()
        {
            InitializeComponent();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // A DataContext of any other type throws InvalidCastException here.
            ConductorItemIVM vm =(ConductorItemIVM) DataContext;

            vm.OnSelectionChangesCmd.Execute(null);

            // Marked handled so parent handlers do not act on the same release.
            e.Handled = true;
        }

    }
}
