/*
 * Managed delegate receiving a single KNPTask_ResultHandlerArgs argument; returns no value.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void KNPTask_ResultCallback(KNPTask_ResultHandlerArgs arg);
#pragma warning restore 1591
}
