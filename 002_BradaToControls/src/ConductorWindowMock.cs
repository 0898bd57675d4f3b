/*
 * Sample conductor window with fixed title strings. The constructor wires in the sample panel,
 * editor and property panel, so the window shows nested sample content.
 */
namespace BradaTo.Controls
{
    internal class ConductorWindowMock : ConductorWindowIVM
    {
        public override string WindowTitle { get { return "Fenstertitel";  } }
        public override string IDS_Power_DefineConductor => "Neues Leiterseil erstellen";
        public override string IDS_Power_EditConductor => "Leiterseil editieren";

        public override ConductorPanelIVM ConductorPanel { get; set; }
        public override ConductorEditorIVM ConductorEditor { get; set; }
        public override PropertyPanelIVM PropertyPanel { get; protected set; }

        public ConductorWindowMock()
        {
            ConductorPanel = new ConductorPanelMock();
            ConductorEditor = new ConductorEditorMock();
            // PropertyPanel has a protected setter, so only this class hierarchy can assign it,
            // and the constructor does so here.
            PropertyPanel = new PropertyPanelMock();
        }
    }
}
