using System.Windows;

namespace BradaTo.Controls
{
	/// <summary>
	/// Displays a CompProperties_IVM
	/// </summary>
	public interface PropertyPanelIVM
	{
		 string IDS_PropertyPanel { get; }
		 CompProperties_IVM Properties { get; }
	}
}
