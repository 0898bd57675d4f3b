using System.Collections.Generic;
using System.ComponentModel;

namespace BradaTo.Controls
{
    /// <summary>
    /// View model for app.
    /// Will provide menus for UI
    /// </summary>
    public class MainMenuVM : IMenu
    {
        /// <summary>
        /// Menu should be changed
        /// </summary>
        public event PropertyChangedEventHandler MenuChanged;

        /// <summary>
        /// Fires the menu changed event
        /// </summary>
        public void RaiseMenuChanged()
        {
            // Copy-free null check; a handler removed on another thread between check and call
            // would still race.
            if (MenuChanged != null)
            {
                MenuChanged(this, new PropertyChangedEventArgs("Menu"));
            }
        }

        /// <summary>
        /// Root items
        /// </summary>
        internal IUIGroup<MenuItemIVM> RootItems
        {
            get
            {
                return InternalRootItems;
            }
        }

        /// <summary>
        /// Contains all main menu items
        /// </summary>
        private UIGroup<MenuItemIVM> InternalRootItems = new UIGroup<MenuItemIVM>();

        /// <summary>
        /// Containes the child items of one menu item
        /// </summary>
        private Dictionary<MenuItemIVM, UIGroup<MenuItemIVM>> SubLevelItems = new Dictionary<MenuItemIVM, UIGroup<MenuItemIVM>>();

        /// <summary>
        /// Gets the child items of the given item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>A <see cref="UIGroup{T}"/> of <see cref="MenuItemIVM"/> that are childs of the given item</returns>
        public UIGroup<MenuItemIVM> TryGetChildItems(MenuItemIVM item)
        {
            // Returns null rather than an empty group when the item was never given children;
            // callers must check for null.
            if (!SubLevelItems.ContainsKey(item))
            {
                return null;
            }
            else
            {
                return SubLevelItems[item];
            }
        }

        /// <summary>
        /// Appends the main menu item.
        /// </summary>
        /// <param name="menuItem">The menu item.</param>
        public void AppendMainMenuItem(MenuItemIVM menuItem)
        {
            InternalRootItems.Add(menuItem);
        }

        /// <summary>
        /// Appends the sub level menu item.
        /// </summary>
        /// <param name="menuItem">The menu item.</param>
        /// <param name="rootElement">In which the new item should be added.</param>
        public void AppendSubLevelMenuItem(MenuItemIVM menuItem, MenuItemIVM rootElement)
        {
            // Lazily creates the child group on first append, so items with no children keep no
            // dictionary entry.
            if (!SubLevelItems.ContainsKey(rootElement))
            {
                SubLevelItems.Add(rootElement, new UIGroup<MenuItemIVM>());
            }

            SubLevelItems[rootElement].Add(menuItem);
        }

        /// <summary>
        /// Resets the sub levels so the given item has no sub level items.
        /// </summary>
        /// <param name="rootElement">The root element.</param>
        internal void ResetSubLevelsOfMenuItem(MenuItemIVM rootElement)
        {
            // Leaves an empty group in place rather than removing the key, so ItemHasChilds then
            // reports false through the count check.
            if (!SubLevelItems.ContainsKey(rootElement))
            {
                SubLevelItems.Add(rootElement, new UIGroup<MenuItemIVM>());
            }

            SubLevelItems[rootElement].Clear();
        }

        /// <summary>
        /// Items the has childs.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>True if the given item has child items.</returns>
        public bool ItemHasChilds(MenuItemIVM item)
        {
            // An item with an entry but zero children counts as childless, matching the state left
            // by ResetSubLevelsOfMenuItem.
            if (!SubLevelItems.ContainsKey(item))
            {
                return false;
            }

            return SubLevelItems[item].Count > 0;
        }
    }
}
