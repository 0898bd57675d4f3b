/*
 * Internal twin of UIGroup for sample data, also an observable IUIGroup.
 */
using System.Collections.ObjectModel;

namespace BradaTo.Controls
{
    internal class UIMockGroup<T> : ObservableCollection<T>, IUIGroup<T>
    {
        public UIMockGroup()
        { }
    }
}
