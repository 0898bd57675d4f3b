namespace BradaTo.Controls
{
    /// <summary>
    /// Settings of the energy definitions, with the coordinate size shown as a property group.
    /// </summary>
    public interface EnergyDefinitionsSettingsIVM
    {
        string IDS_Title { get; }
        CompProperties_IVM CoordinateSize { get; }
    }
}
