/*
 * Code-behind for an about dialog that shows data from an AboutWindowIVM context and closes when
 * its close button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public partial class AboutWindow : Window
    {
        internal AboutWindow()
        {
            InitializeComponent();
        }

        public AboutWindow(AboutWindowIVM context)
        {
            // The context is set before InitializeComponent, so bindings created while the XAML
            // loads resolve against it.
            this.DataContext = context;

            InitializeComponent();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
