/*
 * Lists the kinds of BIM families, from core and document kinds through project, material,
 * railway, bridge, geotechnical and noise kinds, grouped only by the section comments. No member
 * has an explicit value, so each member's value is its position counted from zero: BASE is 0 and
 * NUM is 266. A member's number therefore depends on every member declared before it. NUM closes
 * the list, and its value equals the count of the members above it.
 */
namespace BradaTo.SDK {
    // ReferenceBemGroup["base"]="2101"  - Strukturbaum
    // ReferenceBemGroup["KIB"]="2102"   - KIB-Katalog
    // ReferenceBemGroup["GIS"]="2103"   - KIB-Katalog + GIS Tabelle
    // ReferenceBemGroup["materials"]="2104"

    // core
    // ------------------------------------------------------------------
    public enum BIM_FAMILY {
        /// <summary>
        /// With no initializers anywhere in the enum, each member is one more than the one above
        /// it. Adding, removing or moving a member renumbers every later member, and any integer
        /// already stored or exchanged for a later member would then name a different kind.
        /// </summary>
        BASE,
        IFC,
        SOURCE,
        APPLICATIONSPECIFIC,
        APPLICATION,
        PARENT,
        TREEITEM,
        SIBLING,
        EXTERNAL,
        CONFIDENCE,
        STATUSSPECIFIC,
        STATUS,
        CONSTRUCTIONMETHODSPECIFIC,
        CONSTRUCTIONMETHOD,
        CONSTRUCTIONINFO,
        SIBLINGMAPPING,
        APPLICATIONMAPPING,
        STATUSMAPPING,
        KIBENTRY,
        COMPANY,
        MACHINE,
        PERSON,
        RESPONSIBILITY,
        CREATION,
        CHANGE,
        REPORTER,
        CONTRACTOR,
        MANUFACTURER,
        DELIVERER,
        OWNER,
        // core end

        // document
        META,
        DOCUMENTCATEGORY,
        DOCUMENTS,
        DOCUMENT,
        ANNOTATIONS,
        ANNOTATION,
        // document end

        // Project
        PROJECT,
        PROJECTSECTION,
        PROJECTSTAGE,
        PROJECTROUTE,
        PROJECTRANGE,
        PROJECTPHASE,
        PROJECTSUBPHASE,
        PROJECTENTRY,
        PROJECTENTRYMAPPING,
        PROJECTMAPPING,
        RESPONSIBILITYMAPPING,
        // project end

        // Guideline
        GUIDELINE,
        GUIDELINEENTRY,
        GUIDELINEENTRYMAPPING,
        // guideline end

        // Group
        GROUP,
        GROUPENTRY,
        GROUPMAPPING,
        // group end

        // specifics
        COLORSPECIFIC,
        COLOR,

        MATERIALSPECIFIC,
        ASPHALTSPECIFIC,
        CONCRETESPECIFIC,
        BINDERSPECIFIC,
        EMULSIONSPECIFIC,
        SYNTHETICSPECIFIC,
        STONESPECIFIC,
        NATURALSTONESPECIFIC,
        GRANULARMIXTURESPECIFIC,
        PAVINGSPECIFIC,
        STEELSPECIFIC,
        PRESTRESSINGSTEELSPECIFIC,
        REINFORCEDCONCRETESPECIFIC,
        WOODSPECIFIC,
        STONEWORKSPECIFIC,
        /// <summary>
        /// MATERIAL closes the run of sixteen specific kinds that starts with MATERIALSPECIFIC at
        /// 55, so MATERIAL is 70.
        /// </summary>
        MATERIAL,

        // mappings
        COLORMAPPING,
        MATERIALMAPPING,		// siehe Sign RiL 728.0807 
        REINFORCEDCONCRETESMAPPING,
        STEELMAPPING,
        PRESTRESSINGSTEELMAPPING,
        CONCRETEMAPPING,
        STONEMAPPING,
        NATURALSTONEMAPPING,
        STONEWORKMAPPING,
        GRANULARMIXTUREMAPPING,
        /// <summary>
        /// WEIGHT ends the run of mappings that starts with COLORMAPPING at 71, so WEIGHT's value
        /// is 81.
        /// </summary>
        WEIGHT,                 // für Material (siehe Sign RiL 728.0807)
        // specifics end

        // Surface
        SURFACESPECIFIC,
        CORROSIONPROTECTIONSPECIFIC,
        ALTERNATIVESPECIFIC,
        NOISESPECIFIC,
        SURFACEMAPPING,
        CORROSIONPROTECTIONMAPPING,
        NOISEMAPPING,
        // Surface end

        // Cost
        ACCOUNT,
        MEASUREMENT,
        COST,
        COSTSPECIFIC,
        COSTMAPPING,
        // Cost end

        LVCALCULATION,
        LVPOSITION,
        LVPOSITIONENTRY,
        // end

        // Railway
        TRACK,
        LANE,
        LANEROAD,
        LANERAIL,
        RAILSWITCH,
        WAY,                  // for crafts: axis-cause/ -effect, gradiente-cause/ -effect, crossslope-cause/ -effect
        WAYELEMENT,           // for crafts: axis-cause/ -effect, gradiente-cause/ -effect, crossslope-cause/ -effect
        LANEMAPPING,

        AXIS,
        AXISELEMENT,
        EXTERNALSTATIONS,
        EXTERNALSTATIONSELEMENT,
        GRADIENTE,
        GRADIENTEELEMENT,
        LINE,
        AXISMAPPING,
        GRADIENTEMAPPING,
        CROSSSLOPEMAPPING,

        ROADT,
        ROADTELEMENT,
        CROSSSLOPE,
        CROSSSLOPEELEMENT,
        SUPERELEVATION,
        SUPERELEVATIONELEMENT,
        TSET,
        TSETELEMENT,
        ZSET,
        ZSETELEMENT,
        ALIGNMENT,            // Achse, Stuffe, Querneigung

        /// <summary>
        /// TRACKOBJECT through MAST are twenty-nine consecutive members, valued 126 to 154.
        /// </summary>
        TRACKOBJECT,
        SPATIALREFERENCEAXIS,
        SPATIALREFERENCE,
        BOUNDING,
        SPATIALREFERENCEAXISMAPPING,
        POINTOBJECT,
        MODELOBJECT,
        ACCIDENT,
        SIGNAL,
        CATENARYMAST,
        CATENARYARM,
        CATENARYARMWIRING,
        CATENARYCHAIN,
        CATENARYCHAINELEMENT,
        LINEOBJECT,
        RAILSLEEPER,
        RAILSLABTRACK,
        EXTRUDE,
        NOISEPROTECTION,
        NOISEPROTECTIONPILLAR,
        NOISEPROTECTIONELEMENT,
        NOISEPROTECTIONBASE,
        NOISEPROTECTIONPANEL,
        GABIONE,
        RIM,
        BASEMENT,
        PLATTFORM,
        ISLEPLATTFORM,
        MAST,
        // Railway end

        // Restraint
        RESTRAINTSPECIFIC,
        RESTRAINTSYSTEMSPECIFIC,
        RESTRAINTCROSSENDSPECIFIC,
        RESTRAINTELEMENTIMPACTSPECIFIC,

        /// <summary>
        /// The numbers in the trailing comments of this block are not the members' values, which
        /// come from position alone: RESTRAINTBARRIER is 159, RESTRAINTCROSSEND 160,
        /// RESTRAINTCROSSOVER 161 and RESTRAINTELEMENTIMPACT 162.
        /// </summary>
        RESTRAINTBARRIER,       // 7, Längsschutzeinrichtung
        RESTRAINTCROSSEND,      // 6, Überfahrschutzeinrichtung
        RESTRAINTCROSSOVER,     // 4, Überholsschutzeinrichtung
        RESTRAINTELEMENTIMPACT, // 8, Anprallschutzeinrichtung
        RESTRAINTSYSTEMMAPPING,
        // Restraint end

        AREAOBJECT,
        VOLUMEOBJECT,
        COMPONENT,
        ASSEMBLY,
        ASSEMBLYELEMENT,

        // Transformation
        PROFILE,
        PROFILEENTRY,
        LIGHTPOINT,
        HELMERT,
        GEOSHIFT,
        GEOSYSTEM,
        HEIGHTSYSTEM,
        AFFINMAP,
        TRANSFORMATION,
        LOCALIMPORTTRANSFORMATION,
        // Transformation end

        BUILDINGS,
        BUILDING,
        TREE,
        TREEGROUP,
        TREEGROUPMAPPING,
        DOP,

        // Georeference
        GEOREFERENCETFW,
        GEOREFERENCETAB,
        GEOREFERENCETAB_POINT,
        // Georeference end

        VERTEX,

        // BuildingModel
        SECTORS,
        SECTOR,
        FLOOR,
        ROOM,
        // BuildingModel end

        // KIB
        KIB,
        KIBMAPPING,
        // KIB end

        // Baumaschinenleitsystem
        CRAFTSPECIFIC,
        BUILDCONCRETESPECIFIC,
        REINFORCEDCONCRETECOVERSPECIFIC,
        BUILDSUBSOILIMPROVEMENT,
        BUILDSETTING,
        BUILDPROCESS,
        BUILDPREWORK,
        BUILDPREWORKDELIVERY,
        BUILDPREWORKUNDERGROUND,
        BUILDDIFFICULTYPICE,
        BUILDDIFFICULTYPREWORK,
        BUILDREWORK,
        BUILDSPECIFICATIONAG,
        BUILDAREA,
        BUILDAREAMAPPING,
        // Baumaschinenleitsystem end

        // Sewage
        MEDIUM,
        MEDIUMKNOT,
        MEDIUMCHAMBER,
        MEDIUMLINE,
        MEDIUMHOLDER,
        SEWAGEKNOTMAPPING,
        SEWAGEPIPEMAPPING,
        // Sewage end

        // Anchor
        ANKER,
        BEARING,
        SHORING,
        STATIC,
        BEARINGSTRUCT,
        // Anchor end

        // Gis
        GIS,
        // Gis end

        // Bridge
        EQUIPMENTSPECIFIC,
        EQUIPMENT,
        OPERATIONLEVELSPECIFIC,         // Levels as CategoriesSpecifics
        OPERATIONSPECIFIC,              // 2D Boards, Icons, ...
        OPERATION,                      // Operation

        STRESSLEVELSPECIFIC,
        MAINTENANCEACTIVITY,            // 2D Boards, Icons, ...
        MAINTENANCEINTERVAL,            // Operation for Part
        MAINTENANCEACTIVITIESENTRY,     // Part
        MAINTENANCE,                    // MAINTENANCE
        /// <summary>
        /// This member still holds a position, value 233, so removing it would lower INSPECTION and
        /// every later member by one.
        /// </summary>
        OPERATIONLEVELMAPPING,          // for relation only - not stored in mongo!

        INSPECTION,
        // Brücke end

        // Geotechnik  -  KIB.geotechnik
        // --------------------------------------------------------
        GROUNDMODEL,
        GROUNDTYPE,
        GROUNDVOLUME,
        BOREHOLE,
        BOREHOLETYPE,
        BOREHOLELAYER,
        BOREHOLEVIEW,
        GROUNDLAYER,
        BOREHOLEGROUNDWATERLEVEL,
        GROUNDWATERLEVELTYPE,
        PILINGWALL,
        PILINGWALLFIELD,

        // KIB.tuttelbau
        // ------------------------------------------------------
        BUILDITEMSUBJECT,
        BUILDITEM,
        BUILTPART,

        // Powerline KIB -> DB_Geostreckenmodell
        // ----------------------------------------------
        POWERPOLEMAST,
        POWER_ENCASING,
        CABLECROSSING,

        // Schall: Emissions -----------------------------------------
        EMISSIONTRAINSPECIFIC,   // emission
        EMISSIONTRAIN,      // emission
        EMISSIONTRAINGROUP,
        EMISSIONSECTION,   // point data + param [ railobject: emission ]

        EMISSIONSPARAMETER,   // EMISSIONTABELLE_X <-- trainclass
        EMISSIONSPARAMETERS,  // timeslices

        SONICCALCULATION,   // calcoptions

        SONICMANUALSETTING,

        // group together
        SONICCALCULATIONPARENT,
        ISOPHONESPECIFIC,   // group[rail-objects-layerlegendgroup]
        IMMISSION,  // for recursive group-selection
        EMISSION,   // for recursive group-selection

        /// <summary>
        /// USERDEFINED, value 265, is the last member before NUM. A kind added between the two
        /// leaves every earlier number unchanged and only raises NUM.
        /// </summary>
        USERDEFINED,
        /// <summary>
        /// NUM, value 266, equals the number of members declared above it, so it works as a count
        /// only while it stays last and every member keeps its implicit value.
        /// </summary>
        NUM
        // --------------------------------------
    };
}
