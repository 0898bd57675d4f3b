/*
 * Keeps a WPF Menu in step with a MainMenuVM. When DataContext changes, the control moves its
 * MenuChanged subscription from the old VM to the new one and rebuilds. Each rebuild clears the
 * items and creates one control per root item, and IMenuHelper adds that item's children.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Menu built from the MainMenuVM in DataContext; it is built again when the VM raises
    /// MenuChanged.
    /// </summary>
    public class MainMenuControl : Menu
    {
        public MainMenuControl()
        {
            DataContextChanged += MainMenuControl_DataContextChanged;
        }

        private void MainMenuControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldMenu = e.OldValue as MainMenuVM;
            if (oldMenu != null)
            {
                // Unsubscribing keeps later changes of the old VM from rebuilding this menu.
                oldMenu.MenuChanged -= Menu_MenuChanged;
            }

            var newMenu = e.NewValue as MainMenuVM;
            if (newMenu != null)
            {
                newMenu.MenuChanged += Menu_MenuChanged;
            }

            BuildItems();
        }

        private void Menu_MenuChanged(object sender, PropertyChangedEventArgs e)
        {
            BuildItems();
        }

        private void BuildItems()
        {
            // Cleared first, so a DataContext that is not a MainMenuVM leaves the menu empty.
            Items.Clear();
            var menu = DataContext as MainMenuVM;
            if (menu == null)
            {
                return;
            }

            foreach (MenuItemIVM item in menu.RootItems)
            {
                Control control = item.CreateControlForMenuItem();
                Items.Add(control);
                // The control is added to Items before its children are attached.
                IMenuHelper.TryAddChildItems(menu, item, control);
            }
        }
    }
}
