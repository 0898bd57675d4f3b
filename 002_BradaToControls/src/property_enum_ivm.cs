namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with an enumeration associated. 
    /// </summary>
    public abstract class Property_Enum_IVM : Property_IVM
    {
        /// <summary>
        /// Represents all possible enum values within the context of this 
        /// <see cref="Property_IVM"/>.
        /// </summary>
        public abstract IUIGroup<ComboBoxItemIVM> EnumValues { get; protected set; }

        /// <summary>
        /// This represents the currently selected enum value. It is a wrapper
        /// for the <see cref="ComboBoxItemIVM"/> which is used for sending and receiving
        /// data from the QML world.
        /// </summary>
        public abstract ComboBoxItemIVM SelectedValue { get; set; }
    }
}
