using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Combines a panel title, a symbol bar and an object tree.
    /// </summary>
    public interface ObjectTreePanelIVM
    {
		 string PanelTitle { get; }
		 SymbolBarIVM SymbolBar { get; }
		 ObjectTreeIVM ObjectTree { get; }
	}
}
