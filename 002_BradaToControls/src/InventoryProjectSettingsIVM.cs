/*
 * Describes a project settings view-model that exposes a title. The mock returns a fixed title and
 * adds a GeoSystem property backed by a CompProperties_Mock.
 */
namespace BradaTo.Controls
{
    public partial interface InventoryProjectSettingsIVM
    {
        #region Properties
        string            IDS_Title { get; }

        #endregion
    }

    internal class InventoryProjectSettingsMock : InventoryProjectSettingsIVM
    {
        public string            IDS_Title { get; }          = "Project Settings";

        public CompProperties_IVM GeoSystem { get; } = new CompProperties_Mock();
    }
}
