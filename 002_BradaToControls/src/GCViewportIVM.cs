namespace BradaTo.Controls
{
    /// <summary>
    /// Contract for the viewport window, whose menu options are checkable commands.
    /// </summary>
    public interface GCViewportIVM
    {
        // group of check commands for menu entries
        IUIGroup<CheckCommand> OptionCommands { get; }

        // title of the window
        string Title { get; }

        // viewport main menu title
        string IDS_ViewportMenu_Options { get; }

        // Viewport panel contains the viewable model
        ViewportPanelIVM ViewportPanel { get; }
    }
}
