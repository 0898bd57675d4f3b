namespace BradaTo.Controls {
    /// <summary>
    /// Basic interface for all possible properties.
    /// </summary>
    public abstract class Property_IVM : ItemIVM
    {
        /// <summary>
        /// Localized property name. Use this for displaying the property name.
        /// </summary>
        public abstract string LocalizedName { get; }

        /// <summary>
        /// Localized property tooltip. Use this for displaying the tooltip of the property.
        /// </summary>
        public string Tooltip { get; protected set; }

        /// <summary>
        /// This indicates, wether the property is changeable. Check this if you want to 
        /// determine, if a property should have an editable UI element or just a readonly one.
        /// </summary>
        public abstract bool IsEditable { get; }

        /// <summary>
        /// Usefull for properties that have no value.
        /// </summary>
        public abstract bool HasNoValue { get; }
    }
}
