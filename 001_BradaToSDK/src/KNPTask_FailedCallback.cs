/*
 * Managed delegate for KNP task failure, receiving a single KNPTask_FailedHandlerArgs.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void KNPTask_FailedCallback(KNPTask_FailedHandlerArgs arg);
#pragma warning restore 1591
}
