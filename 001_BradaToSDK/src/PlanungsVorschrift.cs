namespace BradaTo.SDK
{
    /// <summary>
    /// Regulations for the design of roads
    /// </summary>
    public enum PlanungsVorschrift
    {
        /// <summary>
        /// Empty
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Design guideline 
        /// </summary>
        RASL = 1,

        /// <summary>
        /// Design guideline for motorways 
        /// </summary>
        RAA = 2,

        /// <summary>
        /// Design guideline for rural roads 
        /// </summary>
        RAL = 3,

        /// <summary>
        /// Design guideline for urban streets 
        /// </summary>
        RAST = 4,

        /// <summary>
        /// Design guideline for motorways at the ramp
        /// </summary>
        RAA_RAMPE = 5,

        /// <summary>
        /// Design guideline for rural roads at the ramp
        /// </summary>
        RAL_RAMPE = 6
    }
}
