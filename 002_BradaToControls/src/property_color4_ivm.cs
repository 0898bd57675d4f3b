namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a value of type <see cref="Color4IVM"/> associated. 
    /// </summary>
    public abstract class Property_Color4_IVM : Property_IVM
    {
        /// <summary>
        /// The value can be retrieved.
        /// <para> The final Color is configured at compile time. </para>
        /// </summary>
        public abstract Color4IVM Value { get; }
    }
}
