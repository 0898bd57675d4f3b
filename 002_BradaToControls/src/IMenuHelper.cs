namespace BradaTo.Controls
{
    /// <summary>
    /// Helper class for methods dealign with IMenu
    /// </summary>
    internal class IMenuHelper
    {
        /// <summary>
        /// Appends the childs if any.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="item">The item.</param>
        /// <param name="menuItem">The menu item.</param>
        internal static void TryAddChildItems(IMenu menu, MenuItemIVM item, System.Windows.Controls.Control menuItem)
        {
            // Only WPF MenuItem controls can hold children, so a Separator or other control is
            // skipped even when the model lists children for it.
            if (menu.ItemHasChilds(item) && menuItem is System.Windows.Controls.MenuItem)
            {
                var parentMenuItem = menuItem as System.Windows.Controls.MenuItem;
                var childs = menu.TryGetChildItems(item);


                if (childs == null)
                {
                    return;
                }

                for (int i = 0; i < childs.Count; i++)
                {
                    MenuItemIVM child = childs[i];
                    System.Windows.Controls.Control childControl = child.CreateControlForMenuItem();
                    parentMenuItem.Items.Add(childControl);
                    // Recurses depth first; a cycle in the child map would recurse without end.
                    TryAddChildItems(menu, child, childControl);
                }
            }
        }
    }
}
