/*
 * Declares a menu's lookup of child items for a MenuItemIVM, and a read-only, indexable collection
 * that raises collection and property change notifications.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BradaTo.Controls
{
    public interface IMenu
    {
        /// <summary>
        /// Returns the item's children as a UIGroup.
        /// </summary>
        UIGroup<MenuItemIVM> TryGetChildItems(MenuItemIVM item);


        bool ItemHasChilds(MenuItemIVM item);

    }

    public interface IUIGroup<T> : IReadOnlyCollection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        T this[int index] { get; }
    }
}
