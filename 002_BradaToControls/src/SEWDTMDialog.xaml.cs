/*
 * Dialog code-behind that can be built with or without a SewDTMDialogIVM as its data context, and
 * that closes itself from a button handler.
 */
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaktionslogik für SEWDTMDialog.xaml
    /// </summary>
    public partial class SewDTMDialog
    {
        /// <summary>
        /// Benutzeroberflächenkompilierung Fehler di Probleme löst. Ausführtbare kompilieren.
        /// </summary>

        internal SewDTMDialog()
        {
            InitializeComponent();
        }

        public SewDTMDialog(SewDTMDialogIVM context)
        {
            // Assigned before InitializeComponent so that bindings resolve against the view model
            // as soon as the XAML loads.
            this.DataContext = context;
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
