using BradaTo.Controls;
using BradaTo.SDK;
using System;

namespace BradaTo.Framework
{
    /// <summary>
    /// Main menu with top level menus and entries under them. Each entry runs its action through
    /// a VMCmd.
    /// </summary>
    public class MainMenuBaseVM : MainMenuVM
    {
        /// <summary>
        /// Adds a top level menu.
        /// </summary>
        public MenuItemIVM AddItem(string text)
        {
            MenuItemIVM item = MenuItemCategorie.Factory.Get(text);
            AppendMainMenuItem(item);
            return item;
        }

        /// <summary>
        /// Adds an entry under parent, which must have been added before.
        /// </summary>
        public MenuItemIVM AddItem(string text, Action<object> action, MenuItemIVM parent)
        {
            ILog.Assert(parent != null);
            MenuItemIVM item = MenuItemFunction.Factory.Get(text, VMCmd.Factory.Get(action));
            AppendSubLevelMenuItem(item, parent);
            return item;
        }
    }
}
