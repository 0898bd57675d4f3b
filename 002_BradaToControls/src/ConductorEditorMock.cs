/*
 * Fills the conductor editor contract with fixed sample data. The constructor builds two empty
 * item containers and puts two sample poles into the first one.
 */
using GongDragDrop;

namespace BradaTo.Controls
{
    class ConductorEditorMock : ConductorEditorIVM
    {
        public ItemContainerIVM PossiblePoles { get; }
        public ItemContainerIVM Anchors { get; }
        public IDropTarget AnchorDropHandler { get; set; }
        public TextButtonIVM CreateNewConductor { get; set; }

        public ConductorEditorMock() 
        {
            PossiblePoles = new ItemContainerVMMock();
            Anchors = new ItemContainerVMMock();

            // The as-cast cannot yield null here because PossiblePoles was just assigned an
            // ItemContainerVMMock.
            PoleItemIVM poleMock = new PoleItemMock();
            (PossiblePoles as ItemContainerVMMock).Add(poleMock);

            PoleItemIVM poleMock2 = new PoleItemMock();
            (PossiblePoles as ItemContainerVMMock).Add(poleMock2);
        }
    }
}
