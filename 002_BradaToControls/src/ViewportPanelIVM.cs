using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Hands the view a WPF Grid that hosts the image control.
    /// </summary>
    public interface ViewportPanelIVM
    {
		 Grid ImageControlHost { get; }
	}
}
