namespace BradaTo.Controls
{
    /// <summary>
    /// A ViewModel Anchor for a UI
    /// </summary>
    public abstract class AnchorItemIVM : ItemIVM
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is istrag.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is istrag; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsTrag { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public abstract string Name { get; set; }

        /// <summary>
        /// Gets or sets the isolator.
        /// </summary>
        /// <value>
        /// The isolator.
        /// </value>
        public abstract string Isolator { get; set; }

        /// <summary>
        /// Gets or sets the delete button.
        /// </summary>
        /// <value>
        /// The delete button.
        /// </value>
        public abstract ImageButtonIVM DeleteButton { get; set; }
    }
}
