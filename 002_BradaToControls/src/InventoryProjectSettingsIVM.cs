namespace BradaTo.Controls
{
    public interface InventoryProjectSettingsIVM
    {
        #region Properties
        string            IDS_Title { get; }

        #endregion
    }

    /// <summary>
    /// GeoSystem is declared only on the mock; the interface exposes just the title.
    /// </summary>
    internal class InventoryProjectSettingsMock : InventoryProjectSettingsIVM
    {
        public string            IDS_Title { get; }          = "Project Settings";

        public CompProperties_IVM GeoSystem { get; } = new CompProperties_Mock();
    }
}
