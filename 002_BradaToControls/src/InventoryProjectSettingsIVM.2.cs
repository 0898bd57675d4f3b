using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public interface InventoryProjectSettingsIVM
    {
		 string IDS_Title { get; }
		 /// <summary>
		 /// GeoSystem is shown through the same CompProperties_IVM contract that PropertyPanelIVM
		 /// displays.
		 /// </summary>
		 CompProperties_IVM GeoSystem { get; }
	}
}
