/*
 * Managed delegate receiving one KNPTask_ProgressHandlerArgs object; returns void.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void KNPTask_ProgressCallback(KNPTask_ProgressHandlerArgs arg);
#pragma warning restore 1591
}
