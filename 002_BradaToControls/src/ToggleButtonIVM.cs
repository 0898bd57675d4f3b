using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace BradaTo.Controls
{
    /// <summary>
    /// Toggle button contract with a read-only tooltip and command; its enabled and checked states
    /// are both settable, and it has no label.
    /// </summary>
    public interface ToggleButtonIVM
	{
		 string Tooltip { get; }
		 ICommand CMD { get; }
		 bool IsEnabled { get; set; }
		 bool IsChecked { get; set; }
	}
}
