namespace BradaTo.Controls {
    /// <summary>
    /// This represents a property with a 3D vector value associated.
    /// </summary>
    public abstract class Property_Vector3D_IVM : Property_IVM
    {
        public abstract double X { get; set; }
        public abstract double Y { get; set; }
        public abstract double Z { get; set; }
    }
}
