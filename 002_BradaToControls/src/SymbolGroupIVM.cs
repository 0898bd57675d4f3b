namespace BradaTo.Controls
{
    /// <summary>
    /// Defines a group of symbols
    /// </summary>
    public abstract class SymbolGroupIVM
    {
        /// <summary>
        /// Gets symbols.
        /// </summary>
        /// <value>
        /// The symbols.
        /// </value>
        public virtual IUIGroup<ImageButtonIVM> Symbols { get; protected set; }
    }
}
