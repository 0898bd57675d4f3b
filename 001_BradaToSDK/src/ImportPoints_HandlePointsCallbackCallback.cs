namespace BradaTo.SDK
{
    /// <summary>
    /// Callback function to hand over points
    /// </summary>
#pragma warning disable 1591
    public delegate void ImportPoints_HandlePointsCallbackCallback(ImportPoints_HandlePointsCallbackHandlerArgs arg);
#pragma warning restore 1591
}
