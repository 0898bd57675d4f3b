using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BradaTo.Controls
{
    /// <summary>
    /// Pairs an editable location string with a read-only description and a single command.
    /// </summary>
    public interface LocationDialogIVM
    {
		 string LocationString { get; set; }
		 string Description { get; }
		 ICommand CMD { get; }
	}
}
