namespace BradaTo.SDK
{
    /// <summary>
    /// beiv_writeBIMObjectに対して実施する処理
    /// </summary>
    public delegate void WriteBimObjectCallback(WriteBimObjectHandlerArgs arg);
}
