/*
 * Conductor editor contract: two item containers and a drop target for anchors.
 */
using GongDragDrop;

namespace BradaTo.Controls
{
    public interface ConductorEditorIVM
    {
        ItemContainerIVM PossiblePoles { get; }
        ItemContainerIVM Anchors { get; }
        IDropTarget AnchorDropHandler { get; }
    }

}
