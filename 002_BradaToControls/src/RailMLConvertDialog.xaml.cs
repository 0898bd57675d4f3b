/*
 * Dialog code-behind with two constructors and a close handler. The public constructor takes a
 * RailMLConvertDialogIVM as the data context, and the internal one leaves the data context unset.
 */
using System.Diagnostics.Eventing.Reader;
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaktionslogik für RailMLConvertDialog.xaml
    /// </summary>
    public partial class RailMLConvertDialog
    {
        /// <summary>
        /// Benutzeroberflächenkompilierung Fehler di Probleme löst. Ausführtbare kompilieren.
        /// </summary>

        internal RailMLConvertDialog()
        {
            InitializeComponent();
        }

        public RailMLConvertDialog(RailMLConvertDialogIVM context)
        {
            // Set before InitializeComponent so that bindings created while the XAML loads already
            // see the view model.
            this.DataContext = context;
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
