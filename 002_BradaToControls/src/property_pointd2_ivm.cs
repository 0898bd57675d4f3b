namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a <see cref="PointD2IVM"/> value associated. 
    /// </summary>
    public abstract class Property_PointD2_IVM : Property_IVM
    {
        /// <summary>
        /// The X value can be retrieved or set.
        /// <para> Changing the value will trigger diagnosis. </para> 
        /// </summary>
        public abstract double X { get; set; }

        /// <summary>
        /// The Y value can be retrieved or set.
        /// <para> Changing the value will trigger diagnosis. </para> 
        /// </summary>
        public abstract double Y { get; set; }
    }
}
