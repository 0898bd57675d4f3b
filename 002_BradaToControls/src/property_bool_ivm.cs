namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a <see cref="bool"/> value associated. 
    /// </summary>
    public abstract class Property_Bool_IVM : Property_IVM
    {
        /// <summary>
        /// The value can be retrieved or set.
        /// <para> Changing the value will trigger diagnosis. </para> 
        /// </summary>
        public abstract bool Value { get; set; }
    }
}
