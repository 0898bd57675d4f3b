using System;
using System.Windows;
using System.Windows.Controls;

namespace GongDragDrop
{
    /// <summary>
    /// Defines the method that support drag operations.
    /// </summary>
    public interface IDragSource
    {
        void StartDrag(IDragInfo dragInfo);


        /// <summary>
        /// CanStartDrag is the check that comes before StartDrag.
        /// </summary>
        bool CanStartDrag(IDragInfo dragInfo);


        void Dropped(IDropInfo dropInfo);


        void DragCancelled();


        bool TryCatchOccurredException(Exception exception);
    }
}
