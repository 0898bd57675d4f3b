/*
 * Code-behind for a welcome user control whose only logic is loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public partial class WelcomeAppControl : System.Windows.Controls.UserControl
    {
        public WelcomeAppControl()
        {
            InitializeComponent();
        }
    }
}
