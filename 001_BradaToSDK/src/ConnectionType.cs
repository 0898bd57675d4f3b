namespace BradaTo.SDK {
    public enum ConnectionType {
        /// <summary>
        /// Each roman numeral equals its numeric value, from I = 1 to VI = 6. NONE is 0 and the
        /// default, and OTHER is 7.
        /// </summary>
        NONE = 0,
        I = 1,
        II = 2,
        III = 3,
        IV = 4,
        V = 5,
        VI = 6,
        OTHER = 7
    }
}
