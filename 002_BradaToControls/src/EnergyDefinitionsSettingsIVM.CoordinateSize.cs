/*
 * Adds a coordinate-size property group to the partial settings interface.
 */
namespace BradaTo.Controls
{
    public partial interface EnergyDefinitionsSettingsIVM
    {
        CompProperties_IVM CoordinateSize { get; }
    }
}
