namespace BradaTo.Controls
{
    public interface EnergyDefinitionsSettingsIVM
    {
        #region Properties
        string            IDS_Title { get; }

        #endregion
    }

    /// <summary>
    /// Design-time sample; CoordinateSize exists only on the mock, so a view bound through the
    /// interface cannot reach it.
    /// </summary>
    internal class EnergyDefinitionsSettingsMock : EnergyDefinitionsSettingsIVM
    {
        public string            IDS_Title { get; } = "Project Settings";

        public CompProperties_IVM CoordinateSize { get; } = new CompProperties_Mock();
    }
}
