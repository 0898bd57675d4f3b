namespace BradaTo.SDK
{
    /// <summary>
    /// beiv_requestBIMObjectに対して実施する処理
    /// </summary>
    public delegate void RequestBimObjectCallback(RequestBimObjectHandlerArgs arg);
}
