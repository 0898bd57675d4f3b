namespace BradaTo.SDK
{
    /// <summary>
    /// Application on which the construction elements where defined.
    /// </summary>
    public enum LandXML_Application
    {
        /// <summary>
        /// Unknown application
        /// </summary>
        UNKWNON = -1,
        /// <summary>
        /// CARD/1
        /// </summary>
        CARD1 = 0,
        /// <summary>
        /// Members from here on carry no doc comments; their values continue sequentially after
        /// CARD1 = 0, so inserting one mid list shifts the codes stored for later members.
        /// </summary>
        PROVI = 1,
        ITWO_CIVIL = 2,
        CIVIL3D = 3,
        VESTRA = 4,
        BentleyInRoads = 5
    }
}
