/*
 * Public delegate taking one KNPTask_StartedHandlerArgs; handlers return nothing.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void KNPTask_StartedCallback(KNPTask_StartedHandlerArgs arg);
#pragma warning restore 1591
}
