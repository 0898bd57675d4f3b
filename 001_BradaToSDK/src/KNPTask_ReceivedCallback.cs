/*
 * Public delegate whose handlers take one KNPTask_ReceivedHandlerArgs and return nothing.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void KNPTask_ReceivedCallback(KNPTask_ReceivedHandlerArgs arg);
#pragma warning restore 1591
}
