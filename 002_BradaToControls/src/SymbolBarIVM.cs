using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Exposes a symbol bar as a change-notifying collection of symbol groups.
    /// </summary>
    public interface SymbolBarIVM
    {
		 IUIGroup<SymbolGroupIVM> Groups { get; }
	}
}
