namespace BradaTo.SDK
{
    /// <summary>
    /// specifies the types of a medium
    /// </summary>
    public enum MediumType
    {
        /// <summary>
        /// such as electricity, gas
        /// </summary>
        Fuehrung = 0,

        /// <summary>
        /// transportation of goods, drinking water, rain water and waste water
        /// </summary>
        Leitung = 1,

        /// <summary>
        /// drainage
        /// </summary>
        Entwaesserung = 2,

        /// <summary>
        /// invalid type
        /// </summary>
        Unknown = 3
    }
}
