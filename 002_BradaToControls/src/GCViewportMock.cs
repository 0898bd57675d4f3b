/*
 * Supplies fixed view-model data for a 3D viewport: a title, an options label, two named option
 * commands and a viewport panel. The panel builds its own image host when it is constructed.
 */
namespace BradaTo.Controls
{
    class GCViewportMock : GCViewportIVM
    {
        public GCViewportMock()
            :base()
        {
            this.Title = "3D Ansicht";
            this.IDS_ViewportMenu_Options = "Optionen";

            // Both commands hold null delegates, so only their Text is set.
            OptionCommands = new UIMockGroup<CheckCommand>{ new CheckCommand(null, null, "Option 1"),
                                                            new CheckCommand(null, null, "Option 2"),
                                                            };

            this.ViewportPanel = new ViewportPanelMock();
        }

        public IUIGroup<CheckCommand> OptionCommands { get; private set; }

        public string Title { get; private set; }

        public string IDS_ViewportMenu_Options { get; private set; }

        public ViewportPanelIVM ViewportPanel { get; private set; }
    }
}
