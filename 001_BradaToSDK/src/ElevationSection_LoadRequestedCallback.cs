/*
 * Public delegate taking one ElevationSection_LoadRequestedHandlerArgs; handlers return no value.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void ElevationSection_LoadRequestedCallback(ElevationSection_LoadRequestedHandlerArgs arg);
#pragma warning restore 1591
}
