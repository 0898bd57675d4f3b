using System.Windows;

namespace BradaTo.Controls
{
	/// <summary>
	/// Pairs a window title with the progress stack that the window shows.
	/// </summary>
	public interface ProgressWindowIVM
	{
		string WindowTitle { get; }
		ProgressStackIVM ProgressStack { get; }
	}
}
