/*
 * Declares the SDK's shared vocabulary of enumerations and callback delegate types, with no
 * executable logic of its own. Every enum member carries an explicit integer, so the number, not
 * the position in the source, defines each value. Renumbering a member changes the meaning of any
 * integer already stored under it. Several enums reserve a negative or trailing sentinel for an
 * unknown state. C# zero-initialises enum fields, so an unset value always reads as whichever
 * member holds 0, or as an unnamed 0 where no member does. Each delegate takes exactly one
 * argument object and returns void.
 */
namespace BradaTo.SDK
{
    /// <summary>
    /// Members run without gaps from 0 to 163, with Undefined alone at -1. Because
    /// default(PredefinedObjectType) is 0, an uninitialised field reads as OmniObject, not
    /// Undefined, so "no type yet" has to be assigned explicitly. Casting an integer outside
    /// -1..163 yields an unnamed value without error, which Enum.IsDefined detects.
    /// </summary>
    public enum PredefinedObjectType
    {
        Undefined = -1,
        OmniObject = 0,
        FolderObject = 1,
        Comment = 2,
        DelaunaySurfaceObject = 3,
        ImportPointsObject = 4,
        ImportSurfaceObject = 5,
        InterpolatedSurfaceObject = 6,
        IsoGeneratorObject = 7,
        RequestDomainObject = 8,
        SDK_Texture = 9,
        SDK_Material = 10,
        Component = 11,
        ComponentGroup = 12,
        ExplicitGeometry3D = 13,
        Points = 14,
        ShapeGist = 15,
        MapGist = 16,
        GeoRefImage = 17,
        IfcObject = 18,
        Building = 19,
        BuildingGroup = 20,
        Area = 21,
        MICTask = 22,
        RoutePas = 23,
        RouteTimeSimulation = 24,
        GND = 25,
        PlanPro = 26,
        RailML = 27,
        RailNetwork = 28,
        RailStrecke = 29,
        RailGleis = 30,
        RailSignal = 31,
        RailWeiche = 32,
        AlignmentApproximator = 33,
        CableRoute = 34,
        CableSystem = 35,
        Cable = 36,
        Route2DAlignment = 37,
        Widening2DAlignment = 38,
        Route3DAlignment = 39,
        Widening3DAlignment = 40,
        ThrustBoringSetting = 41,
        HDDBoringSetting = 42,
        PitSetting = 43,
        CableSystemCrossingModel = 44,
        GradienteGeneratorSetting = 45,
        GradienteGenerator = 46,
        Polyline2DAlignment = 47,
        Polyline3DAlignment = 48,
        DiscreteAlignment = 49,
        ApproximatedAlignment = 50,
        BBSplineAlignment = 51,
        ProjectedPolyline2DAlignment = 52,
        CombinedAlignment = 53,
        Terrain = 54,
        Forest = 55,
        Hedge = 56,
        TreeGroup = 57,
        Tree = 58,
        VegetationGroup = 59,
        VirtualBorehole = 60,
        ConePenetrationTest = 61,
        Borehole = 62,
        BoreholeLayer = 63,
        ConsistencyType = 64,
        ConsistencyLayer = 65,
        GroundWaterType = 66,
        GroundWaterLevel = 67,
        GroundWaterSurface = 68,
        GroundModel2 = 69,
        BoreholeView = 70,
        GroundLayer2 = 71,
        GroundVolume2 = 72,
        GroundType2 = 73,
        GroundSurface2 = 74,
        GroundSection = 75,
        ObjectLibrary = 76,
        ObjectMaterial = 77,
        PetNode = 78,
        TextureReplacement = 79,
        PylonGroup = 80,
        PylonBase = 81,
        PylonVariantGeneric = 82,
        PylonTraverseGeneric = 83,
        PylonPoint = 84,
        Pole = 85,
        Pole2 = 86,
        PoleSuspensionPoint = 87,
        Conductor = 88,
        Conductor2 = 89,
        ConductorAnchor = 90,
        PylonDefinitionGeneric = 91,
        PylonPart = 92,
        ConductorSection = 93,
        ConductorDefinition = 94,
        ConductorDefinition2 = 95,
        Isolator = 96,
        PylonTopHamper = 97,
        PylonTop = 98,
        PylonPointObject = 99,
        PylonTraversePoint = 100,
        PylonDefinitionKorFin = 101,
        PylonTraverseKorFin = 102,
        PylonVariantKorFin = 103,
        CatenaryAnglePylon = 104,
        CatenaryFlatPylon = 105,
        PylonTraversePart = 106,
        CatenaryConcretePylon = 107,
        PowerLineSegment = 108,
        IsolatorDefinition = 109,
        ConductorType = 110,
        ConductorCalculationState = 111,
        EnergyImportObject = 112,
        ConductorCatenary = 113,
        ConductorFieldCatenary = 114,
        EnergyDataSLC = 115,
        ConductorEncasing = 116,
        PylonBasement = 117,
        PylonFoot = 118,
        PylonPoleSection = 119,
        CloudResource = 120,
        Cloud = 121,
        SpatSencil = 122,
        PolygonalChain = 123,
        Point = 124,
        Tetrahedron = 125,
        Triangle = 126,
        DjineeTestObject = 127,
        Spot = 128,
        Spotlight = 129,
        EdgeVisualization = 130,
        VisibleEdgeVisualization = 131,
        ReflectingEdgeVisualization = 132,
        CollaborationItem = 133,
        CollaborationComment = 134,
        CollaborationCamera = 135,
        CollaborationViewpoint = 136,
        Leistungsverzeichnis = 137,
        Leistungsverzeichnis_Vergabeinfo = 138,
        Leistungsverzeichnis_Projektinfo = 139,
        Leistungsverzeichnis_AN = 140,
        Leistungsverzeichnis_AG = 141,
        Leistungsverzeichnis_Kontakt = 142,
        Leistungsverzeichnis_Leistungsverzeichnis = 143,
        Leistungsverzeichnis_Info = 144,
        Leistungsverzeichnis_OZGlied = 145,
        Leistungsverzeichnis_Bereich = 146,
        Leistungsverzeichnis_Katalog = 147,
        Leistungsverzeichnis_Position = 148,
        Leistungsverzeichnis_Teilmenge = 149,
        BridgeSetting = 150,
        BridgePierSetting = 151,
        BridgePrototyp = 152,
        BridgePrototypContainer = 153,
        Datenaustausch = 154,
        Datenaustausch_Formel = 155,
        Datenaustausch_Kommentar = 156,
        Leistungskatalog_Base = 157,
        Leistungskatalog_Item = 158,
        Leistungskatalog_Folgetext = 159,
        Leistungskatalog_Position = 160,
        Leistungskatalog_Eval = 161,
        Leistungskatalog_Connection = 162,
        /// <summary>
        /// A member appended after this one without an explicit number would implicitly take 164,
        /// one more than ExternalPropertyDefinition, because C# counts up from the previous member.
        /// </summary>
        ExternalPropertyDefinition = 163,
    }

    /// <summary>
    /// Values run without gaps from 0 to 41, with _Unknown at -1, so the zero default is
    /// DomainObject_Name rather than _Unknown. Member names are used as they stand, spelling
    /// included, because renaming one changes Enum.ToString and Enum.Parse results even when the
    /// number is kept.
    /// </summary>
    public enum PredefinedProperty
    {
        _Unknown = -1,
        DomainObject_Name = 0,
        DomainObject_Description = 1,
        GeoSystem_EpsgCode = 2,
        GeoSystem_LocalOrigin = 3,
        CompUiBBox3D_BBoxColor = 4,
        CompUiBBox3D_ShowBBox = 5,
        Cloud_WorkingDirectory = 6,
        Cloud_InRetrospectTranslation = 7,
        Cloud_ShowHierarchy = 8,
        CloudView_Center = 9,
        CloudView_Radius = 10,
        CloudView_CornerDownLeftFront = 11,
        CloudView_From_cornerDownLeftFront_to_cornerDownRightFront = 12,
        CloudView_From_cornerDownLeftFront_to_cornerDownLeftBack = 13,
        CloudView_From_cornerDownLeftFront_to_cornerUpLeftFront = 14,
        CloudView_Support = 15,
        CloudView_Direction = 16,
        CloudView_Right_Lenght = 17,
        CloudView_Left_Lenght = 18,
        CloudView_Front_Width = 19,
        CloudView_Back_Width = 20,
        CloudView_Height = 21,
        CloudView_Depth = 22,
        CloudView_Extent_right_of_direction_of_travel = 23,
        CloudView_Extent_left_of_direction_of_travel = 24,
        CloudView_Extent_up = 25,
        CloudView_Extent_down = 26,
        /// <summary>
        /// The CloudView, BallStencil and LongitudinalSection variants appear as consecutive
        /// triples: point density is 27, 28, 29, max point count 30, 31, 32, and cloud reference
        /// 39, 40, 41. Within each triple BallStencil is CloudView + 1 and LongitudinalSection is
        /// CloudView + 2.
        /// </summary>
        CloudView_PointDensity = 27,
        BallStencil_PointDensity = 28,
        LongitudinalSection_PointDensity = 29,
        CloudView_MaxNumPoints = 30,
        BallStencil_MaxNumPoints = 31,
        LongitudinalSection_MaxNumPoints = 32,
        CloudView_ShouldUpateCammeraPosition = 33,
        CloudView_GalaxyCenter = 34,
        CloudView_GalaxyCenterShiftFromEyePointInDirectionOfSight = 35,
        CloudView_HardCutRadius = 36,
        CloudView_VisualizeHull = 37,
        CloudView_IsEqualDistributionOrGalaxyDistribution = 38,
        CloudView_CloudReference = 39,
        BallStencil_CloudReference = 40,
        LongitudinalSection_CloudReference = 41,
    }

    /// <summary>
    /// Each callback here returns void and takes a single args object, so a subscriber cannot hand
    /// a result back through the delegate's return value. Invoking a null delegate throws
    /// NullReferenceException, while ?.Invoke skips the call when nothing is subscribed.
    /// </summary>
    public delegate void ProgressCallback(ProgressHandlerArgs arg);

    /// <summary>
    /// Values are spaced rather than contiguous: 0, 100, 200, 999, 1000, then steps of 1000 up to
    /// 6000. CLRConsoleApp at 999 sits just below CLRRenderApp, so a test such as value &gt;= 1000
    /// includes CLRRenderApp but not CLRConsoleApp. The zero default is Unknown.
    /// </summary>
    public enum ProjectType
    {
        Unknown = 0,
        NativeConsoleApp = 100,
        NativeRenderApp = 200,
        CLRConsoleApp = 999,
        CLRRenderApp = 1000,
        KorFinApp = 2000,
        KorFinCARDPlugin = 3000,
        C4DPlugin = 4000,
        KorFinModelApp = 5000,
        ResmakerApp = 6000
    }

    /// <summary>
    /// With XY at 0, an unset plane reads as XY.
    /// </summary>
    public enum ProjectionPlane
    {
        XY = 0,
        XZ = 1,
        YZ = 2
    }

    public delegate void PropertiesChangedCallback(PropertiesChangedHandlerArgs arg);

    /// <summary>
    /// Added holds 0, so an unset operation reads as Added rather than as no operation.
    /// </summary>
    public enum PropertiesChanged_Operation
    {
        Added = 0,
        Removed = 1,
        Changed = 2
    }

    public delegate void PropertyChangedCallback(PropertyChangedHandlerArgs arg);

    /// <summary>
    /// Base_ types take 0 to 15 and Optional_ types 16 to 23, but the optional set has fewer
    /// members, so no fixed offset links them. Optional_Bool is Base_Bool + 16 (0 to 16) and the
    /// same holds through PointD3 (5 to 21). Optional_Color4, however, is 22 while Base_Color4 + 16
    /// is 24, and Optional_UString is 23 while Base_UString + 16 is 25. INVALID is -1, but the zero
    /// default is Base_Bool.
    /// </summary>
    public enum PropertyDefinitionType
    {
        INVALID = -1,
        Base_Bool = 0,
        Base_Int32 = 1,
        Base_Int64 = 2,
        Base_Float64 = 3,
        Base_PointD2 = 4,
        Base_PointD3 = 5,
        Base_VectorD2 = 6,
        Base_VectorD3 = 7,
        Base_Color4 = 8,
        Base_UString = 9,
        Base_Directory = 10,
        Base_OpenFile = 11,
        Base_SaveFile = 12,
        Base_Enum = 13,
        Base_Guid = 14,
        Base_CalendarTime = 15,
        Optional_Bool = 16,
        Optional_Int32 = 17,
        Optional_Int64 = 18,
        Optional_Float64 = 19,
        Optional_PointD2 = 20,
        Optional_PointD3 = 21,
        Optional_Color4 = 22,
        Optional_UString = 23,
        DomainObject = 24,
        Component = 25
    }
    
    /// <summary>
    /// Member names are kept exactly as written; Enum.Parse matches the spelling shown.
    /// </summary>
    public enum PylonBraceDefinitionMethod
    {
        Automaticly = 0,
        UserDefined = 1
    }

    /// <summary>
    /// The single member is also the zero default, so any other integer cast to this type is
    /// unnamed.
    /// </summary>
    public enum PylonBraceType
    {
        EqualDistance = 0
    }

    public enum PylonParameterCalculationMethod
    {
        FromIncreasesFootHeight = 0,
        FromWidths = 1
    }

    public enum PylonType
    {
        Unbekannt = 0,
        Tragmast = 1,
        Abspannmast = 2,
        Winkelabspannmast = 3
    }

    /// <summary>
    /// Members are exactly -1, 0 and 1, so (RTS_Point_Phase)Math.Sign(x) names a member for any
    /// finite x, and the zero default is Stop.
    /// </summary>
    public enum RTS_Point_Phase
    {
        Brake = -1,
        Stop = 0,
        Accelerate = 1
    }

    /// <summary>
    /// _UNKNOWN is -1, so the zero default is Personen, not the unknown marker.
    /// </summary>
    public enum RailCategoryClass
    {
        _UNKNOWN = -1,
        Personen = 0,
        Gueter = 1
    }

    /// <summary>
    /// Unknown is the last value, 3, so the zero default is Track.
    /// </summary>
    public enum RailSignalDirection
    {
        Track = 0,
        Reverse = 1,
        Bidirectional = 2,
        Unknown = 3
    }

    /// <summary>
    /// _NotSet at 0 is the default, and _Unknown at 10 is a distinct value, so an unassigned signal
    /// type and one marked unknown stay distinguishable.
    /// </summary>
    public enum RailSignalType
    {
        _NotSet = 0,
        andere = 1,
        Hauptsignal = 2,
        Hauptsperrsignal = 3,
        Mehrabschnittssignal = 4,
        Mehrabschnittssperrsignal = 5,
        Sperrsignal = 6,
        Vorsignal = 7,
        Vorsignalwiederholer = 8,
        Zugdeckungssignal = 9,
        _Unknown = 10
    }

    /// <summary>
    /// sonstige is -1, so the zero default is EW.
    /// </summary>
    public enum RailSwitchGeneralType
    {
        sonstige = -1,
        EW = 0,
        ABW = 1,
        IBW = 2,
        EKW = 3,
        DKW = 4
    }

    /// <summary>
    /// No member marks an unknown range, so an unset value reads as Baugrube_Start. The two
    /// Start/End pairs sit at 0/1 and 2/3, each End one above its Start, while 4 to 7 are single
    /// members.
    /// </summary>
    public enum RangeType
    {
        Baugrube_Start = 0,
        Baugrube_End = 1,
        Uebergangsgrube_Start = 2,
        Uebergangsgrube_End = 3,
        Bohrung = 4,
        Sicherheitsbereich = 5,
        Verlegegrabenausschnitt = 6,
        Gradienteneinflussbereich = 7
    }

    /// <summary>
    /// Unknown is last at 4, so the zero default is ExternalSource.
    /// </summary>
    public enum ReferencedObjectType
    {
        ExternalSource = 0,
        Component = 1,
        ComponentArrangement = 2,
        DrillingProfile = 3,
        Unknown = 4
    }

    public enum ReportCrossRelation
    {
        Horizontal = 0,
        ProfileTop = 1,
        ProfileBottom = 2,
        Automatic = 3,
        Automatic_Superstructurework = 4
    }

    public enum ReportCulvertData
    {
        Front = 0,
        Back = 1,
        Both = 2
    }

    public enum ReportKind
    {
        Unknown = 0,
        Culvert = 1,
        Simple = 2,
        ZRange = 3
    }

    /// <summary>
    /// Same-named members carry different numbers than in ReportCrossRelation, so casting by number
    /// does not keep the name. ReportCrossRelation.Automatic (3) cast to this type becomes
    /// Automatic_Superstructurework, and ReportCrossRelation.Automatic_Superstructurework (4) has
    /// no name here.
    /// </summary>
    public enum ReportLongitudinalRelation
    {
        Site = 0,
        Gradient = 1,
        Automatic = 2,
        Automatic_Superstructurework = 3
    }

    /// <summary>
    /// Unknown sits at 9 with Volume through RemainingDepth (10 to 13) after it, so a range check
    /// such as value &lt; Unknown would exclude those four members.
    /// </summary>
    public enum ReportMethod
    {
        RemainingHeight = 0,
        Length = 1,
        LengthPercent = 2,
        BuiltPercent = 3,
        HeightReached = 4,
        LayerReached = 5,
        LayerIncrement = 6,
        Finished = 7,
        Culvert = 8,
        Unknown = 9,
        Volume = 10,
        VolumePercent = 11,
        DepthReached = 12,
        RemainingDepth = 13
    }

    /// <summary>
    /// Cold variants take 0 to 3 and warm ones 4 to 7 in the same order, so value &gt;= 4 tests for
    /// warm and value - 4 gives the cold counterpart: RainyWarm (7) minus 4 is RainyCold (3).
    /// </summary>
    public enum ReportWeather
    {
        SunnyCold = 0,
        CloudyCold = 1,
        WetCold = 2,
        RainyCold = 3,
        SunnyWarm = 4,
        CloudyWarm = 5,
        WetWarm = 6,
        RainyWarm = 7
    }

    public delegate void RequestDataCallback(RequestDataHandlerArgs arg);

    public enum RequestDataType
    {
        PolyMesh2D = 0,
        Meshes = 1
    }

    public delegate void RequestObjectsCallback(RequestObjectsHandlerArgs arg);

    public delegate void RequestResourceCallback(RequestResourceHandlerArgs arg);

    /// <summary>
    /// Left/Right pairs occupy 0/1 and 3/4, with Offset_AxisToGradient at 2 between them; the zero
    /// default is CrossSlopeLeft.
    /// </summary>
    public enum RoadValueContainerType
    {
        CrossSlopeLeft = 0,
        CrossSlopeRight = 1,
        Offset_AxisToGradient = 2,
        Distance_LaneLeft = 3,
        Distance_LaneRight = 4
    }

    /// <summary>
    /// Transition names overlap with SuperElevationType and WideningType but their numbers differ.
    /// For example, WideningType.Bloss (3) cast to this type reads as Schramm, and Sinusoid is 5
    /// here but 7 in SuperElevationType.
    /// </summary>
    public enum RouteTransition2DType
    {
        Clothoide = 0,
        Bloss = 1,
        Bloss1F = 2,
        Schramm = 3,
        Schramm1F = 4,
        Sinusoid = 5,
        Cosinusoid = 6
    }

    public enum SDK_ImageType
    {
        RGB24 = 0,
        RGBA32 = 1,
        DXT = 2
    }

    /// <summary>
    /// Numbers line up only partly with TableColumnType: Float64 (2), UString (3) and CalendarTime
    /// (4) match, but Bool (0) cast across becomes Int16 and Int64 (1) becomes Int32.
    /// </summary>
    public enum SDK_ValueType
    {
        Bool = 0,
        Int64 = 1,
        Float64 = 2,
        UString = 3,
        CalendarTime = 4,
        Reference = 5,
        Friends = 6
    }

    /// <summary>
    /// No member holds 0, so default(STATDAT_DATA) is unnamed and its ToString returns "0". Named
    /// values fall in separate runs: -2 and -1, 1 to 6, 11, and 21 to 28. Arithmetic on them can
    /// therefore land in a gap, such as 7.
    /// </summary>
    public enum STATDAT_DATA
    {
        _SIW = -2,
        _ZBN = -1,
        STA = 1,
        BRT = 2,
        QUE = 3,
        UEB = 4,
        GRA = 5,
        GEL = 6,
        GES = 11,
        HEH = 21,
        HER = 22,
        HVH = 23,
        HVR = 24,
        UEH = 25,
        UER = 26,
        UVH = 27,
        UVR = 28
    }

    public enum SafetyBarrierType
    {
        SafetyBarrier = 0,
        SafetyBarrierCrossOver = 1,
        SafetyBarrierStart = 2,
        SafetyBarrierEnd = 3,
        SafetyBarrierElement = 4
    }

    public enum SegmentType
    {
        Unknown = 0,
        TrianglesPosition = 1,
        TrianglesPositionUVWNormal = 2,
        TrianglesPositionUVW = 3
    }

    /// <summary>
    /// Shares numbers with TableColumnType for Int32 (1) and Float64 (2), while String (0) cast
    /// across reads as Int16.
    /// </summary>
    public enum ShapeDBFieldType
    {
        String = 0,
        Int32 = 1,
        Float64 = 2,
        Logical = 3,
        Date = 4
    }

    /// <summary>
    /// From 0 to 5 each 2D kind is even and its 3D counterpart is the next odd number, so value | 1
    /// moves Polygon2D (0) to Polygon3D (1). MultiGeometry (6) and Unknown (-1) fall outside that
    /// pairing, and the zero default is Polygon2D.
    /// </summary>
    public enum ShapeObjectType
    {
        Unknown = -1,
        Polygon2D = 0,
        Polygon3D = 1,
        Polyline2D = 2,
        Polyline3D = 3,
        Point2D = 4,
        Point3D = 5,
        MultiGeometry = 6
    }

    /// <summary>
    /// Numbering differs from RailSignalType: Hauptsignal is 0 here but 2 there, so converting
    /// between them needs the names rather than a cast.
    /// </summary>
    public enum SignalKind
    {
        Hauptsignal = 0,
        Vorsignal = 1,
        VorsignalWiederholer = 2
    }

    /// <summary>
    /// Unknown is last at 7, so the zero default is Absolute.
    /// </summary>
    public enum SiteDefinitionType
    {
        Absolute = 0,
        AbsoluteToNorth = 1,
        RelativeToLineObject = 2,
        Geographic = 3,
        RelativeToPointObject = 4,
        RelativeToNorth = 5,
        RelativeToRotatedPointObject = 6,
        Unknown = 7
    }

    public enum SiteTranformationMethod
    {
        Absolut = 0,
        RelativToPointObject = 1
    }

    public enum SonicGuide
    {
        RLS19 = 0,
        RLS90 = 1,
        BImSchV = 2
    }

    public delegate void SqlConnection_OnCommandCallback(SqlConnection_OnCommandHandlerArgs arg);

    public delegate void SqlServer_OnConnectionCallback(SqlServer_OnConnectionHandlerArgs arg);

    /// <summary>
    /// Ok holds 0, so an error code that was never assigned reads as success.
    /// </summary>
    public enum SqlTaskErrorCode
    {
        Ok = 0,
        NotExecuted = 1,
        Failed = 2
    }

    /// <summary>
    /// TargetOrthogonal_TargetMinimal (3) equals TargetOrthogonal (1) | TargetMinimal (2)
    /// numerically, but the enum has no [Flags] attribute, so each value is compared as a whole.
    /// Invalid is -1, making SourceOrthogonal the zero default.
    /// </summary>
    public enum StationConverterMode
    {
        Invalid = -1,
        SourceOrthogonal = 0,
        TargetOrthogonal = 1,
        TargetMinimal = 2,
        TargetOrthogonal_TargetMinimal = 3
    }

    /// <summary>
    /// Read is 0, so ReadWrite (3) is not Read | Write; it equals Write | Append numerically.
    /// Without [Flags] the four values are separate modes, not combinable bits.
    /// </summary>
    public enum StreamAccessMode
    {
        Read = 0,
        Write = 1,
        Append = 2,
        ReadWrite = 3
    }

    /// <summary>
    /// The numbering matches System.IO.SeekOrigin (Begin 0, Current 1, End 2), so a cast between
    /// the two keeps the same origin.
    /// </summary>
    public enum StreamSeekOrigin
    {
        Begin = 0,
        Current = 1,
        End = 2
    }


    /// <summary>
    /// The zero default is Start_Const; names shared with WideningType carry different numbers,
    /// with Bloss 4 here and 3 there.
    /// </summary>
    public enum SuperElevationType
    {
        Start_Const = 0,
        End_Const = 1,
        Linear = 2,
        Geschwungen = 3,
        Bloss = 4,
        Geschwungen1F = 5,
        Bloss1F = 6,
        Sinusoid = 7,
        Cosinusoid = 8,
    }

    /// <summary>
    /// Values rise from ModelSpace (0) to ScreenSpace (4), and the zero default is ModelSpace.
    /// </summary>
    public enum TFormSpace
    {
        ModelSpace = 0,
        WorldSpace = 1,
        ViewSpace = 2,
        ProjectionSpace = 3,
        ScreenSpace = 4
    }

    public enum TableColumnType
    {
        Int16 = 0,
        Int32 = 1,
        Float64 = 2,
        UString = 3,
        CalendarTime = 4,
    }

    public enum TextBlockSource
    {
        UnknownSource = 0,
        Work = 1,
        Project = 2
    }

    public enum TextBlockType
    {
        UnknownType = 0,
        GroupGeometric = 1,
        GroupOptic = 2
    }

    public delegate void TransformCallback(TransformHandlerArgs arg);

    /// <summary>
    /// NotTranslated holds 0, so a quality never assigned reads as not translated.
    /// </summary>
    public enum TranslationQuality
    {
        NotTranslated = 0,
        Exact = 1,
        Complete = 2,
        NativeParts = 3
    }

    public delegate void TreeChangedCallback(TreeChangedHandlerArgs arg);

    /// <summary>
    /// Reset holds 0, so an unset operation reads as Reset.
    /// </summary>
    public enum TreeChangedOperation
    {
        Reset = 0,
        ChildsAdded = 1,
        ChildsRemoved = 2,
        ChildsMoved = 3,
        ChildsReordered = 4
    }

    /// <summary>
    /// Real units take 0 to 39, so _NUM_UNITS (40) equals their count and a loop from 0 while i
    /// &lt; (int)_NUM_UNITS visits each of them once. Enum.GetValues also returns _UNKNOWN and
    /// _NUM_UNITS, so code iterating it must skip both sentinels.
    /// </summary>
    public enum Unit
    {
        _UNKNOWN = -1,
        None = 0,
        Metres = 1,
        SquareMetres = 2,
        CubicMetres = 3,
        Units = 4,
        FixedPrice = 5,
        Tons = 6,
        Litres = 7,
        Hours = 8,
        Days = 9,
        Weeks = 10,
        Months = 11,
        Years = 12,
        MetresxMonth = 13,
        UnitsxMonth = 14,
        Percent = 15,
        Permille = 16,
        Absolute = 17,
        Millimetres = 18,
        Kilograms = 19,
        Seconds = 20,
        Minutes = 21,
        MetresPerSecond = 22,
        KilometresPerHour = 23,
        Degrees = 24,
        Gradians = 25,
        Newtons = 26,
        Kilonewtons = 27,
        Euros = 28,
        Fraction = 29,
        KiloNewtonsPerSquareMeter = 30,
        MegaNewtonsPerSquareMeter = 31,
        KiloNewtonsPerCubicMeter = 32,
        TonsPerCubicMeter = 33,
        GramsPerCubicCentimetre = 34,
        Curvature = 35,
        CurvatureSum = 36,
        MetresPerSquareSecond = 37,
        MetresxDay = 38,
        MetresxHour = 39,
        _NUM_UNITS = 40
    }

    public enum VehicleKind
    {
        Unknown = 0,
        Bike = 1,
        LKW = 2,
        Car = 3
    }

    /// <summary>
    /// Unknown is last at 4, so the zero default is QPVolumenArea.
    /// </summary>
    public enum VolumeDefinition
    {
        QPVolumenArea = 0,
        QPVolumenAreaComplex = 1,
        QPVolumeLine = 2,
        QPVolumeLineComplex = 3,
        Unknown = 4
    }

    /// <summary>
    /// Unknown is last at 4, so the zero default is Both.
    /// </summary>
    public enum VolumeRangeType
    {
        Both = 0,
        Left = 1,
        Right = 2,
        TRange = 3,
        Unknown = 4
    }

    /// <summary>
    /// Unknown is last at 14, so an unset volume type reads as Planumsschutz.
    /// </summary>
    public enum VolumeType
    {
        Planumsschutz = 0,
        Frostschutz = 1,
        Erdvolumen = 2,
        Abtrag = 3,
        Auftrag = 4,
        Bodenaustausch = 5,
        Oberbodenabtrag = 6,
        Oberbodenauftrag = 7,
        Bankett = 8,
        Fuellbereich = 9,
        Deckschicht = 10,
        Binderschicht = 11,
        Tragschicht = 12,
        Schottertragschicht = 13,
        Unknown = 14
    }

    /// <summary>
    /// Sunday through Saturday take 0 to 6, the same numbering as System.DayOfWeek, so a cast
    /// between the two keeps the day.
    /// </summary>
    public enum Weekday
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6
    }

    /// <summary>
    /// ALLE holds 0 and is therefore the default.
    /// </summary>
    public enum Weichentyp
    {
        ALLE = 0,
        EINFACH = 1,
        KREUZUNG = 2,
        EINFACHEKREUZUNG = 3,
        DOPPELKREUZUNG = 4,
        SYMMETRISCH = 5,
        SONDERFORM = 6,
        ABGELEITET = 7,
        HOLLAND = 8,
        TRANSRAPID = 9,
        CHINA_STANDARD = 10
    }

    /// <summary>
    /// Sinusoid (5) and Cosinusoid (6) match RouteTransition2DType, but Bloss (3) and Schramm (1)
    /// do not, so only those last two members survive a cast between these enums by name.
    /// </summary>
    public enum WideningType
    {
        Linear = 0,
        Schramm = 1,
        Schramm1F = 2,
        Bloss = 3,
        Bloss1F = 4,
        Sinusoid = 5,
        Cosinusoid = 6
    }

    /// <summary>
    /// Values run without gaps from SF_WORKSCOPE_NONE at 0 to SF_WORKSCOPE_CABLELAYING at 24, and
    /// the zero default is NONE.
    /// </summary>
    public enum WorkScope
    {
        SF_WORKSCOPE_NONE = 0,
        SF_WORKSCOPE_BUILDINGSITEEQUIPMENT = 1,
        SF_WORKSCOPE_REMOVAL = 2,
        SF_WORKSCOPE_SOILEXPLORATION = 3,
        SF_WORKSCOPE_TRAFFICSAFETYWORKPLACE = 4,
        SF_WORKSCOPE_EARTH106 = 5,
        SF_WORKSCOPE_EARTH806 = 6,
        SF_WORKSCOPE_BUILDING_PITS = 7,
        SF_WORKSCOPE_DEWATERING = 8,
        SF_WORKSCOPE_DRAINAGEROAD = 9,
        SF_WORKSCOPE_LAYERSWITHOUTBINDER = 10,
        SF_WORKSCOPE_CONSTRUCTION = 11,
        SF_WORKSCOPE_PAVINGCONSTRUCTION = 12,
        SF_WORKSCOPE_UNDERGROUND = 13,
        SF_WORKSCOPE_RFCONCRETESTRUCTURE118 = 14,
        SF_WORKSCOPE_STONEWORKSTRUCTURE = 15,
        SF_WORKSCOPE_RFCONCRETESTRUCTURE120 = 16,
        SF_WORKSCOPE_RAILING = 17,
        SF_WORKSCOPE_IMPERVIOUSLAYER = 18,
        SF_WORKSCOPE_NOISEPROTECTIONCONSTRUCTION = 19,
        SF_WORKSCOPE_FENCE = 20,
        SF_WORKSCOPE_ROADSAFETYBARRIER = 21,
        SF_WORKSCOPE_TRAFFICSIGN = 22,
        SF_WORKSCOPE_ROADMARKING = 23,
        SF_WORKSCOPE_CABLELAYING = 24
    }
}
