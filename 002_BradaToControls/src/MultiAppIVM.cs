using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Exposes a window's title, theme, active app control, log, enabled state and progress stack,
    /// all read-only.
    /// </summary>
    public interface MultiAppIVM
    {
		 string WindowTitle { get; }
		 ColorTheme ColorTheme { get; }
		 BaseControlIVM ActiveAppVM { get; }
		 LogIVM Log { get; }
		 bool IsUIEnabled { get; }
		 ProgressStackIVM ProgressStack { get; }
	}
}
