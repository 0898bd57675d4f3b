using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// The User Control, which displays a single group
    /// </summary>
    public partial class SymbolGroup : UserControl
    {
    }
}
