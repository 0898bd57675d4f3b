namespace BradaTo.SDK
{
    /// <summary>
    /// specifies the used profile in an media channel
    /// </summary>
    public enum MediumProfile
    {
        /// <summary>
        /// circular cross section
        /// </summary>
        Kreis = 0,

        /// <summary>
        /// egg shaped with height of 3m and width of 2m
        /// </summary>
        Ei_h3_b2 = 1,

        /// <summary>
        /// mouth shaped with height of 1.66m and width of 2m
        /// </summary>
        Maul_h166_b2 = 2,

        /// <summary>
        /// closed rectangle
        /// </summary>
        Rechteck_geschlossen = 3,

        /// <summary>
        /// double walled circle
        /// </summary>
        Kreis_doppelwandig = 4,

        /// <summary>
        /// open rectangle 
        /// </summary>
        Rechteck_offen = 5,

        /// <summary>
        /// egg shaped
        /// </summary>
        Ei = 6,

        /// <summary>
        /// mouth shaped
        /// </summary>
        Maul = 7,

        /// <summary>
        /// trapezoidal  
        /// </summary>
        Trapez = 8,

        /// <summary>
        /// doubled trapezoidal
        /// </summary>
        Doppeltrapez = 9,

        /// <summary>
        /// u shaped
        /// </summary>
        UForm = 10,

        /// <summary>
        /// bent
        /// </summary>
        bogenForm = 11,

        /// <summary>
        /// ovaled
        /// </summary>
        oval = 12,

        /// <summary>
        /// other
        /// </summary>
        anderesProfil = 13,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 14
    }
}
