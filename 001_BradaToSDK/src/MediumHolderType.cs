namespace BradaTo.SDK
{
    /// <summary>
    /// specifies the media holders
    /// </summary>
    public enum MediumHolderType
    {
        /// <summary>
        /// Cabel channel
        /// </summary>
        Kabelkanal = 0,

        /// <summary>
        /// Cabel bridge
        /// </summary>
        Kabelbruecke = 1,

        /// <summary>
        /// Channel
        /// </summary>
        Kanal = 2,

        /// <summary>
        /// Gutter
        /// </summary>
        Rinne = 3,

        /// <summary>
        /// Trench
        /// </summary>
        Graben = 4,

        /// <summary>
        /// Passage
        /// </summary>
        Durchlass = 5,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 6
    }
}
