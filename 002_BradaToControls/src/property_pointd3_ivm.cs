namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a <see cref="PointD3IVM"/> value associated. 
    /// </summary>
    public abstract class Property_PointD3_IVM : Property_PointD2_IVM
    {
        /// <summary>
        /// The Z value can be retrieved or set.
        /// <para> Changing the value will trigger diagnosis. </para> 
        /// </summary>
        public abstract double Z { get; set; }
    }
}
