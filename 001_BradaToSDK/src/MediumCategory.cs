namespace BradaTo.SDK
{
    /// <summary>
    /// categories of media within the network
    /// </summary>
    public enum MediumCategory
    {
        /// <summary>
        /// undefined
        /// </summary>
        UNSPECIFIED = 0,

        /// <summary>
        /// power supply
        /// </summary>
        ELECTRICITY = 1,

        /// <summary>
        /// telecommunications
        /// </summary>
        TELEPHONE = 2,

        /// <summary>
        /// broadband
        /// </summary>
        TELECOM = 3,

        /// <summary>
        /// gas supply
        /// </summary>
        GAS = 4,

        /// <summary>
        /// potable water
        /// </summary>
        DRINKINGWATER = 5,

        /// <summary>
        /// rain water
        /// </summary>
        RAINWATER = 6,

        /// <summary>
        /// sewage water
        /// </summary>
        SEWAGE = 7,

        /// <summary>
        /// lighting 
        /// </summary>
        ILLUM = 8,

        /// <summary>
        /// 50 Hz power
        /// </summary>
        _50Hz = 9,

        /// <summary>
        /// local area network
        /// </summary>
        LAN = 10,

        /// <summary>
        /// emergency services radio
        /// </summary>
        BOS = 11,

        /// <summary>
        /// video surveillance
        /// </summary>
        VIDEO = 12,

        /// <summary>
        /// control command signalling
        /// </summary>
        CCS = 13,

        /// <summary>
        /// railway catenary
        /// </summary>
        CATENARY = 14,

        /// <summary>
        /// Fire alarm
        /// </summary>
        FIRE = 15,

        /// <summary>
        /// grounding
        /// </summary>
        GROUNDING = 16,

        /// <summary>
        /// cable bundle
        /// </summary>
        BUNDLE = 17,

        /// <summary>
        /// fire fighting water
        /// </summary>
        FIREFIGHTING = 18,

        /// <summary>
        /// fire fighting dry water
        /// </summary>
        FIREFIGHTINGDRY = 19,

        /// <summary>
        /// heating
        /// </summary>
        HEAT = 20,

        /// <summary>
        /// electric switch station
        /// </summary>
        ESTW = 21,

        /// <summary>
        /// drainage
        /// </summary>
        DRAINAGE = 22,

        /// <summary>
        /// groundwater
        /// </summary>
        GROUNDWATER = 23,

        /// <summary>
        /// flood water
        /// </summary>
        FLOODWATER = 24,

        /// <summary>
        /// animal protection 
        /// </summary>
        ANIMALS = 25,

        /// <summary>
        /// waste water 
        /// </summary>
        SCHMUTZWASSER = 26,

        /// <summary>
        /// mix water
        /// </summary>
        MISCHWASSER = 27,

        /// <summary>
        /// running water
        /// </summary>
        FLIESSWASSER = 28,

        /// <summary>
        /// invalid media
        /// </summary>
        Unknown = 29
    }
}
