namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a value of type <see cref="ComponentIVM"/> associated. 
    /// </summary>
    public abstract class Property_Component_IVM : Property_IVM
    {
        /// <summary>
        /// Represents all possible <see cref="ComponentIVM"/> within the context of
        /// this <see cref="Property_IVM"/>.
        /// </summary>
        public abstract IUIGroup<ComboBoxItemIVM> Objects { get; }

        /// <summary>
        /// This represents the currently selected <see cref="ComponentIVM"/>. It is a wrapper
        /// for the <see cref="ComboBoxItemIVM"/> which is used for sending and receiving
        /// data from the QML world.
        /// </summary>
        public abstract ComboBoxItemIVM SelectedObject { get; set; }
    }
}
