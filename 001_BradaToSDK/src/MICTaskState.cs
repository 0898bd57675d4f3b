namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies the state of a calculation task
    /// </summary>
    public enum MICTaskState
    {
        /// <summary>
        /// Initialized
        /// </summary>
        Init = 0,

        /// <summary>
        /// Prepared
        /// </summary>
        Prepared = 1,

        /// <summary>
        /// Calculated
        /// </summary>
        Calculated = 2,

        /// <summary>
        /// Error
        /// </summary>
        Error = 3
    }
}
