/*
 * Window that takes its view model through the constructor, binds it as data context and applies
 * the model's colour theme through the application.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Automation;


namespace BradaTo.Controls
{
    /// <summary>
    /// Interaction logic for multi_app_window.xaml
    /// </summary>
    public partial class MultiAppWindow : Window
    {
        /// <summary>
        /// Leaves DataContext unset and applies no theme.
        /// </summary>
        public MultiAppWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null context throws when ColorTheme is read, after DataContext is already set.
        /// </summary>
        public MultiAppWindow(MultiAppIVM context)
        {
            InitializeComponent();

            DataContext = context;

            WpfApplication.Instance.ChangedTheme(context.ColorTheme);
        }
    }
}
