/*
 * Code-behind for a button-style user control whose only logic is loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public partial class ImageButton : System.Windows.Controls.UserControl
    {
        public ImageButton()
        {
            InitializeComponent();
        }
    }
}
