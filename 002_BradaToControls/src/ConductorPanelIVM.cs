/*
 * Conductor panel contract: a container of conductors and a create button.
 */
namespace BradaTo.Controls
{
    public interface ConductorPanelIVM
    {
        ItemContainerIVM Conductors { get; }
        TextButtonIVM CreateNewConductor { get; set; }
    }
}
