using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Page for an AlignmentOptimizationIVM; all content is declared in the XAML.
    /// </summary>
    public partial class AlignmentOptimizationControl : UserControl
    {
        public AlignmentOptimizationControl()
        {
            InitializeComponent();
        }
    }
}
