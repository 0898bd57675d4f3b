namespace BradaTo.SDK
{
    /// <summary>
    /// specifies mast types
    /// </summary>
    public enum MastType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        _UNKNOWN = -1,

        /// <summary>
        /// Attached angle mast
        /// </summary>
        Aufsetzwinkelmast = 0,

        /// <summary>
        /// Concrete masts
        /// </summary>
        Betonmast = 1,

        /// <summary>
        /// Flat masts
        /// </summary>
        Flachmast = 2,

        /// <summary>
        /// Wide flange brackets 
        /// </summary>
        Breitflanschtraegermast = 3,

        /// <summary>
        /// Special masts
        /// </summary>
        Sondermast = 4,

        /// <summary>
        /// Unknown masts
        /// </summary>
        Unbekannter_Masttyp = 5
    }
}
