/*
 * Managed log delegate: handlers receive one LogMessageHandlerArgs, returning void.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void LogMessageCallback(LogMessageHandlerArgs arg);
#pragma warning restore 1591
}
