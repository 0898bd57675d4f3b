namespace BradaTo.SDK
{
    /// <summary>
    /// The arguments for the event <typeparamref name="PropertyChangedCallback"/>.
    /// </summary>
    /// <remarks>
    /// instances of this type are immutable.
    /// </remarks>
    public class PropertyChangedHandlerArgs : System.EventArgs
    {
        /// <summary>
        /// The changed property's name.
        /// 
        /// If this is an empty string, it indicates that all properties should
        /// be considered to have changed.
        /// </summary>
        public String PropertyName;

        /// <summary>
        /// The constructor.
        /// </summary>
        public PropertyChangedHandlerArgs(
            String propertyName)
        {
            // Null when the native pointer is zero. An empty name means every property is treated
            // as changed.
            PropertyName = propertyName;
        }
    }
}
