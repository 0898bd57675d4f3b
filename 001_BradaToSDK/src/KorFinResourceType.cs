using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Interface to KorFin resource types
    /// </summary>
    public enum KorFinResourceType
    {
        /// <summary>
        /// Invalid KorFin resource type
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Vehicle resource type
        /// </summary>
        Vehicle = 1,

        /// <summary>
        /// Sign resource type
        /// </summary>
        TrafficSign = 2,

        /// <summary>
        /// Traffic light resource type
        /// </summary>
        AS_Signal = 3,

        /// <summary>
        /// Overhead line resource type
        /// </summary>
        AS_OverheadLines = 4,

        /// <summary>
        /// Traffic light
        /// </summary>
        Signal = 13,

        /// <summary>
        /// Overhead line for AdvConstructor
        /// </summary>
        OverheadLines = 14,

        /// <summary>
        /// Magnetic train
        /// </summary>
        Transrapid = 5,

        /// <summary>
        /// Tree and forest resource type
        /// </summary>
        Trees = 6,

        /// <summary>
        /// Object resource type
        /// </summary>
        Object = 7,

        /// <summary>
        /// Environment resource type
        /// </summary>
        Environment = 8,

        /// <summary>
        /// Environment resource type under academic license
        /// </summary>
        EnvironmentAcademic = 30,

        /// <summary>
        /// Environment resource type under pilot license
        /// </summary>
        EnvironmentPilot = 31,

        /// <summary>
        /// Model resource type
        /// </summary>
        Model = 9,

        /// <summary>
        /// Model resource type under academic license
        /// </summary>
        ModelAcademic = 10,

        /// <summary>
        /// Model resource type under pilot license
        /// </summary>
        ModelPilot = 11,

        /// <summary>
        /// Power pole
        /// </summary>
        PowerPole = 40,

        /// <summary>
        /// Parameters to estimate or calculate expenses
        /// </summary>
        CostTable = 50,

        /// <summary>
        /// Values here are not in declaration order. Signal and OverheadLines use 13 and 14,
        /// Transrapid 5, and the academic and pilot Environment variants 30 and 31. So neither
        /// order nor adjacency of members can be used to derive a code. A new member needs a value
        /// checked against every existing one, because a silent duplicate would make two names
        /// share one code. Grid, Model and ProjectData follow a base, base plus one, base plus two
        /// pattern for standard, academic and pilot variants, for example Grid 20, GridAcademic 21,
        /// GridPilot 22.
        /// </summary>
        Grid = 20,

        GridAcademic = 21,

        GridPilot = 22,

        POI = 23,

        /// <summary>
        /// ProjectData follows the same base pattern at 100, 101 and 102.
        /// </summary>
        ProjectData = 100,

        ProjectDataAcademic = 101,

        ProjectDataPilot = 102,

        /// <summary>
        /// ProjectDataGenerated sits apart at 1000, outside that triplet scheme.
        /// </summary>
        ProjectDataGenerated = 1000
    }
}
