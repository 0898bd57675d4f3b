/*
 * Enums and a callback describe alignment elements, file formats, parameters, axis kinds and
 * colour theme.
 */
namespace BradaTo.SDK;

public enum AchseAutomaticType
{
    Road,
    Rail,
    Cable,
}

public enum AchseElementType
{
    Unknown = -1,

    Line,
    CircularArc,
    Clothoide,
    BlossCurve,
    SchrammCurve,
    Bloss1FCurve,
    Schramm1FCurve,
    Sinusoid,
    Cosinusoid,
    Curve2D,
    WideningElement,
}

public enum AchseFileFormat
{
    _040,
    S40,
    TRA,
    LandXML,
}


public enum AchseParameterType
{
    StartElementLength = 0,
    Radius = 1,
    EndElementLength = 2
}

public delegate void AlignmentChangedCallback(AlignmentChangedHandlerArgs arg);

public enum AppColorTheme
{
    Dark   = 0,
    Light  = 1,
}

public enum AxisType
{
    /// <summary>
    /// Starting at 1 leaves the default value 0 without a named member.
    /// </summary>
    STRASSE = 1,
    EISENBAHN = 2,
    MAGNETBAHN = 3,
    AXISTYPE_OTHER = 4
}
