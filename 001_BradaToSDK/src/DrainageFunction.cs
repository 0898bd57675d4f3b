namespace BradaTo.SDK
{
    /// <summary>
    /// Specifies generic functions for drainage networks
    /// </summary>
    public enum DrainageFunction
    {
        /// <summary>
        /// Shaft
        /// </summary>
        Schacht = 0,

        /// <summary>
        /// Special shaft
        /// </summary>
        Sonderschacht = 1,

        /// <summary>
        /// Inspection shaft
        /// </summary>
        Kontrollschacht = 2,

        /// <summary>
        /// Throttle shaft
        /// </summary>
        Drosselschacht = 3,

        /// <summary>
        /// Lighting shaft
        /// </summary>
        Lampenschacht = 4,

        /// <summary>
        /// Sampling shaft
        /// </summary>
        Probenahmeschacht = 5,

        /// <summary>
        /// House inspection shaft
        /// </summary>
        Hausrevisionschacht = 6,

        /// <summary>
        /// Connecting shaft
        /// </summary>
        Verbindungschacht = 7,

        /// <summary>
        /// Shaft with emergency overflow
        /// </summary>
        SchachtMitNotueberlauf = 8,

        /// <summary>
        /// Inspection opening
        /// </summary>
        InspektionsOeffnung = 9,

        /// <summary>
        /// Cleaning opening
        /// </summary>
        ReinigungsOeffnung = 10,

        /// <summary>
        /// Sampling opening
        /// </summary>
        ProbenahmeOeffnung = 11,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 12
    }
}
