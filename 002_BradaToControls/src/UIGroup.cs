/*
 * Observable collection usable as an IUIGroup, so bound lists see item changes.
 */
using System.Collections.ObjectModel;

namespace BradaTo.Controls
{
    public class UIGroup<VM> : ObservableCollection<VM>, IUIGroup<VM>
    {
        public UIGroup()  { }
    }
}
