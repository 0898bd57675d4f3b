using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Exposes a window's title, theme, main menu, main control, log and whether the UI is enabled,
    /// all read-only.
    /// </summary>
    public interface KorFinNetWindowIVM
    {
		 string WindowTitle { get; }
		 ColorTheme ColorTheme { get; }

		 MainMenuVM MainMenu { get; }

		 BaseControlIVM MainControl { get; }

		 LogIVM Log { get; }

		 bool IsUIEnabled { get; }
	}
}
