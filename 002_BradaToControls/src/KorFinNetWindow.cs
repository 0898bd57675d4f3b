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
    /// Interaction logic for korfin_net_window.xaml
    /// </summary>
    public partial class KorFinNetWindow : Window
    {
        /// <summary>
        /// Leaves DataContext unset and applies no theme.
        /// </summary>
        public KorFinNetWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null context throws when ColorTheme is read, after DataContext is already set.
        /// </summary>
        public KorFinNetWindow(KorFinNetWindowIVM context)
        {
            InitializeComponent();

            DataContext = context;

            WpfApplication.Instance.ChangedTheme(context.ColorTheme);
        }
    }
}
