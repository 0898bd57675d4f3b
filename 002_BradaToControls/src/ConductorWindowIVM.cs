namespace BradaTo.Controls
{
    /// <summary>
    /// Window contract that combines the panel, editor and property panel, with two titles for
    /// creating and for editing a conductor.
    /// </summary>
    public abstract class ConductorWindowIVM
    {
        // title of the window
        public abstract string WindowTitle { get; }

        // textbox title for the usage as new window
        public abstract string IDS_Power_DefineConductor { get; }

        // textbox title for the usage to edit a window
        public abstract string IDS_Power_EditConductor { get; }


        // conductor panel vm - left side of the window
        public abstract ConductorPanelIVM ConductorPanel { get; set; }


        // conductor editor vm - middle of the window
        public abstract ConductorEditorIVM ConductorEditor { get; set; }


        // property panel vm
        public abstract PropertyPanelIVM PropertyPanel { get; protected set; }
    }
}
