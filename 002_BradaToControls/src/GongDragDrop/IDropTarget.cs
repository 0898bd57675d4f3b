using System.Windows;
using System.Windows.Controls;

namespace GongDragDrop
{
    /// <summary>
    /// Defines the method that support drop operations.
    /// </summary>
    public interface IDropTarget
    {
        /// <summary>
        /// DragOver fires repeatedly while the pointer moves over the target, so it should stay
        /// cheap.
        /// </summary>
        void DragOver(IDropInfo dropInfo);


        void Drop(IDropInfo dropInfo);
    }
}
