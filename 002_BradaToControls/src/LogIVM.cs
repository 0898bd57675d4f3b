using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Exposes a log's caption string, its change-notifying messages and a settable details flag.
    /// </summary>
    public interface LogIVM
    {
		 string IDS_Main_LogMessages { get; }
		 IUIGroup<LogMessageIVM> Messages { get; }
		 bool ShowDetails { get; set; }
	}
}
