using System.Collections.Generic;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Context menu built from item definitions gathered first and turned into controls once by
    /// Init.
    /// </summary>
    public class ContextMenuControl : ContextMenu, IMenu
    {
        protected UIGroup<MenuItemIVM> InternalRootItems { get; set; }
        /// <summary>
        /// Children are stored per parent definition, so each definition object must be unique as a
        /// parent.
        /// </summary>
        protected Dictionary<MenuItemIVM, UIGroup<MenuItemIVM>> SubLevelItems { get; set; }

        /// <summary>
        ///     Called when all menu items are known to the host control.
        /// </summary>
        public void Init()
        {   
            // Calling Init again adds all root controls a second time.
            for(int i = 0; InternalRootItems.Count > i; ++i)
            {
                MenuItemIVM menuItem = InternalRootItems[i];

                // Create the Gui control
                System.Windows.Controls.Control wrappingItem = menuItem.CreateControlForMenuItem();
            
                // Add it to our main-level items 
                Items.Add(wrappingItem);

                // Add any child items (if any) to the rootItem
                IMenuHelper.TryAddChildItems(this, menuItem, wrappingItem);
            }
        }

        /// <summary>
        ///     Appends a menu item definition to the rootmost level of this context menu.
        /// </summary>
        /// <param name="menuItem">The definition of the new menu item.</param>

        public void AppendMenuItem(MenuItemIVM menuItem)
        {
            InternalRootItems.Add(menuItem);
        }

        /// <summary>
        ///     Appends a menu item definition to given parent item.
        /// </summary>
        /// <param name="menuItem">The definition of the new menu item.</param>
        /// <param name="rootElement">The parent definition.</param>
        public void AppendSubLevelMenuItem(MenuItemIVM menuItem, MenuItemIVM rootElement)
        {
            // Creates the child group the first time a parent gets a child.
            if (SubLevelItems.ContainsKey(rootElement) == false)
            {
                SubLevelItems.Add(rootElement, new UIGroup<MenuItemIVM>());
            }

            SubLevelItems[rootElement].Add(menuItem);
        }

        public UIGroup<MenuItemIVM> TryGetChildItems(MenuItemIVM item)
        {
            // Null, not an empty group, means the item has no registered children.
            if (SubLevelItems.ContainsKey(item) == false)
                return null;

            return SubLevelItems[item];
        }
        public bool ItemHasChilds(MenuItemIVM item)
        {
            if (SubLevelItems.ContainsKey(item) == false)
                return false;

            return SubLevelItems[item].Count > 0;
        }


        // I haven't managed to make the factory static within ContextMenuControl
        public class Factory
        {
            /// <summary>
            /// The lists must exist before any Append call, so build through Get, or call Init on
            /// an existing instance.
            /// </summary>
            public static ContextMenuControl Get()
            {
                ContextMenuControl control = new ContextMenuControl();
                Init(control);
                return control;
            }
            public static void Init(ContextMenuControl control)
            {
                control.InternalRootItems = new UIGroup<MenuItemIVM>();
                control.SubLevelItems = new Dictionary<MenuItemIVM, UIGroup<MenuItemIVM>>();
            }
        }

    }
}
