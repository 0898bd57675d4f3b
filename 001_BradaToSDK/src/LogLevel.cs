namespace BradaTo.SDK
{
    /// <summary>
    /// Severity level of a log message
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Not yet implemented
        /// </summary>
        TODO = 0,
        /// <summary>
        /// Plain output
        /// </summary>
        Print = 1,
        /// <summary>
        /// Trace level
        /// </summary>
        Trace = 2,
        /// <summary>
        /// Note
        /// </summary>
        Note = 3,
        /// <summary>
        /// Dubious
        /// </summary>
        Wrong = 4,
        /// <summary>
        /// Standard error message
        /// </summary>
        Failed = 5,
        /// <summary>
        /// Warning
        /// </summary>
        Warn = 6,
        /// <summary>
        /// Serious error condition
        /// </summary>
        Critical = 7
    }
}
