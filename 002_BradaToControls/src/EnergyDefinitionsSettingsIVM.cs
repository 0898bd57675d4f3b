/*
 * Describes a settings view-model that exposes a title string. The mock returns a fixed title and
 * also offers a CoordinateSize property backed by a CompProperties_Mock.
 */
namespace BradaTo.Controls
{
    public partial interface EnergyDefinitionsSettingsIVM
    {
        #region Properties
        string            IDS_Title { get; }

        #endregion
    }

    internal class EnergyDefinitionsSettingsMock : EnergyDefinitionsSettingsIVM
    {
        public string            IDS_Title { get; } = "Project Settings";

        public CompProperties_IVM CoordinateSize { get; } = new CompProperties_Mock();
    }
}
