namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with an <see cref="int"/> value associated. 
    /// </summary>
    public abstract class Property_Int32_IVM : Property_IVM
    {
        /// <summary>
        /// The value can be retrieved or set.
        /// <para> Changing the value will trigger diagnosis. </para>
        /// </summary>
        public abstract int Value { get; set; }
    }
}
