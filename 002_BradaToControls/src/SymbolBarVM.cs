using System.Collections.ObjectModel;

namespace BradaTo.Controls
{
    /// <summary>
    /// Panel of symbols
    /// </summary>
    public partial class SymbolBar
    {
        /// <summary>
        /// Gets the symbols to display.
        /// </summary>
        /// <value>
        /// The symbols to display.
        /// </value>
        public ObservableCollection<SymbolGroupIVM> GroupsToDisplay { get; private set; }
    }
}
