using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;

namespace BradaTo.Controls
{
	/// <summary>
	/// Button contract with a read-only label, tooltip and command, and a settable enabled flag.
	/// </summary>
	public interface TextButtonIVM
	{
		 string Label { get; }
		 string Tooltip { get; }
		 bool IsEnabled { get; set; }
		 ICommand CMD { get; }
	}
}
