// Stand-in for the GongSolutions WPF drag-and-drop library's IDragInfo and IDropInfo (not the real
// library, which is not available here): only what this code uses, which is the two types alone.
namespace GongDragDrop
{
    /// <summary>Information about the source of a drag.</summary>
    public interface IDragInfo
    {
    }

    /// <summary>Information about the target of a drop.</summary>
    public interface IDropInfo
    {
    }
}
