/*
 * Progress window that loads its XAML, optionally takes a view model as its DataContext, and
 * refuses to close.
 */
using System.Windows;

namespace BradaTo.Controls
{
    public partial class ProgressWindow : Window
    {
        public ProgressWindow()
        {
            InitializeComponent();
            Closing += Window_Closing;
        }
        
        public ProgressWindow(ProgressWindowIVM context)
        {
            InitializeComponent();
            DataContext = context;
            Closing += Window_Closing;
        }

        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here blocks every close request, including Close() calls from code.
            e.Cancel = true;
        }
    }
}
