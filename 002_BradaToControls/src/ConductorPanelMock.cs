/*
 * Sample conductor panel: an empty conductor container and a create button built from a fixed
 * caption and a true flag.
 */
namespace BradaTo.Controls
{
    class ConductorPanelMock : ConductorPanelIVM
    {
        public ItemContainerIVM Conductors { get; }

        public TextButtonIVM CreateNewConductor { get; set; }

        public ConductorPanelMock() 
        {
            Conductors = new ItemContainerVMMock();
            CreateNewConductor = new TextButtonMock("Neues Leiterseil", true);
        }
    }
}
