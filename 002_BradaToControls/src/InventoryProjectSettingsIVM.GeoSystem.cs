/*
 * Adds a read-only GeoSystem property set to the partial settings interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public partial interface InventoryProjectSettingsIVM
    {
		 CompProperties_IVM GeoSystem { get; }
	}
}
