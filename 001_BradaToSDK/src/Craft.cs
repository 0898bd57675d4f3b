namespace BradaTo.SDK {
    // Gewerk - Fachgebiet
    // ReferenceSource["SF_CRAFTS"]="1104"  - 
    public enum Craft {
        /// <summary>
        /// Undefined is -1, so SF_CRAFT_NONE is 0 and is the default.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Every member below takes an implicit value counting up from 1. Inserting or reordering a
        /// member renumbers all later crafts. The quoted two-letter codes are not the enum values,
        /// and they do not move with such a change.
        /// </summary>
        SF_CRAFT_NONE = 0,          // if changes also change in VTLCat.strVtlCategoryID definitions
        SF_CRAFT_ALIGNMENT,         // "LA"
        SF_CRAFT_LINE,          // "LI"
        SF_CRAFT_AREA,          // "SF"
        SF_CRAFT_VOLUME,        // "A1"
        SF_CRAFT_ISTVOLUME,     // "A4"
        SF_CRAFT_DGM,           // "DG"
        SF_CRAFT_EXTRUDE,       // "EX"
        SF_CRAFT_CLOUD,         // "PW"
        SF_CRAFT_BUILDPART,     // "T2"
        SF_CRAFT_MEDIUM,        // "EN"
        SF_CRAFT_TRAFFICSAFETYWORKPLACE,
        SF_CRAFT_BUILDINGSITEEQUIPMENT,
        SF_CRAFT_TRAFFICSIGN,   // "P1"
        SF_CRAFT_MARKING,       // "PM"
        SF_CRAFT_TRAFFICSAFETY, // "RV"
        SF_CRAFT_RIM,           // "SD"
        SF_CRAFT_RAILING,       // "SG"
        SF_CRAFT_FENCE,         // "SZ"
        SF_CRAFT_PLATTFORM,     // "WG"
        SF_CRAFT_CATENARY,      // "E1"
        SF_CRAFT_CCS,           // "S1"
        SF_CRAFT_SONIC,         // "L1"
        SF_CRAFT_NOISEPROTECTION,   // "LW"
        SF_CRAFT_SOIL,          //  ERDBAUARBEITEN
        SF_CRAFT_FOUNDATION,    //  GRÜNDUNG
        SF_CRAFT_GABIONE,       //  GO
        SF_CRAFT_PILLAR,        //  PA
        SF_CRAFT_PIPE,          //  PI
        SF_CRAFT_REDLINE,       //  TL
        SF_CRAFT_ROOM,          //  RA
        SF_CRAFT_SUPERSTRUCTURE, //  UB
        SF_CRAFT_EARTH,         //  EA
        SF_CRAFT_RFCONCRETESTRUCTURE, //  SB
        SF_CRAFT_STONEWORKSTRUCTURE, //  MB
        SF_CRAFT_UNDERGROUND,   //  FB
        SF_CRAFT_UNDERGROUNDCABLE, // BK
        SF_CRAFT_POWERLINE, // MAST
        SF_CRAFT_RAILS,         // "GL"
        SF_CRAFT_SLEEPER,           // "SC"
        SF_CRAFT_KIB            // "GX"
    };
}
