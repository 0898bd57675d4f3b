/*
 * Public delegate taking one ObjectsChangedHandlerArgs; handlers return no value.
 */
namespace BradaTo.SDK
{
#pragma warning disable 1591
    public delegate void ObjectsChangedCallback(ObjectsChangedHandlerArgs arg);
#pragma warning restore 1591
}
