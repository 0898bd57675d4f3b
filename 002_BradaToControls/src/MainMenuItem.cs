namespace BradaTo.Controls
{
    /// <summary>
    /// Base class to provide menu items
    /// </summary>
    public abstract class MenuItemBase : MenuItemIVM
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; protected set; }

        /// <summary>
        /// Gets the name of the icon.
        /// </summary>
        /// <value>
        /// The name of the icon.
        /// </value>
        public string IconName { get; protected set; }

        /// <summary>
        /// Tries to set the icon to the given menuItem.
        /// </summary>
        /// <param name="menuItem">The menu item.</param>
        internal void TrySetIcon(System.Windows.Controls.MenuItem menuItem)
        {
            // A null or empty icon name leaves the menu item without any icon.
            if (IconName == null)
            {
                return;
            }

            if (IconName.Length == 0)
            {
                return;
            }

            // TryFindResource returns null when no resource with this key is found, or when it is
            // not a Brush, which leads to the red placeholder.
            System.Windows.Media.Brush brush = menuItem.TryFindResource(IconName) as System.Windows.Media.Brush;
            if (brush == null)
            {
                string idIcon = IconName;
                // Strips the "Icon_" prefix for the placeholder text, e.g. "Icon_Save" shows
                // "Save"; the bare "Icon_" is kept as is because its length is not above 5.
                if (idIcon.StartsWith("Icon_") && idIcon.Length > 5)
                {
                    idIcon = idIcon.Substring(5);
                }

                //Buildin debug icon
                System.Windows.Controls.Border border = new System.Windows.Controls.Border();
                border.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                // FindResource throws when these style keys are missing, so the placeholder needs
                // IconBorderBrush, IconCornerRadius and IconTextColor in scope.
                border.BorderBrush = (System.Windows.Media.Brush)menuItem.FindResource("IconBorderBrush");
                border.CornerRadius = (System.Windows.CornerRadius)menuItem.FindResource("IconCornerRadius");

                System.Windows.Controls.TextBlock t = new System.Windows.Controls.TextBlock();
                t.Text = idIcon;
                t.Foreground = (System.Windows.Media.Brush)menuItem.FindResource("IconTextColor");
                border.Child = t;
                brush = new System.Windows.Media.VisualBrush(border);
            }

            System.Windows.Controls.Grid icon = new System.Windows.Controls.Grid();
            icon.Background = brush;
            // IconGridStyle is required even when the icon resource was found, and FindResource
            // throws without it.
            icon.Style = (System.Windows.Style)menuItem.FindResource("IconGridStyle");
            menuItem.Icon = icon;
        }
    }

    /// <summary>
    /// A menu item for a menu category.
    /// </summary>
    public class MenuItemCategorie : MenuItemBase
    {
        /// <summary>
        /// Creates the control for this menu item
        /// </summary>
        /// <returns>with System.Windows.Controls.MenuItem as type</returns>
        internal override System.Windows.Controls.Control CreateControlForMenuItem()
        {
            System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Header = Name;
            TrySetIcon(menuItem);
            return menuItem;
        }

        /// <summary>
        /// Factory for object creation.
        /// </summary>
        public class Factory
        {
            /// <summary>
            /// Gets a <see cref="MenuItemCategorie"/> item with the given values.
            /// </summary>
            /// <param name="name">The name of the menu item.</param>
            /// <returns></returns>
            public static MenuItemCategorie Get(string name)
            {
                MenuItemCategorie categorie = new MenuItemCategorie();
                categorie.Name = name;

                return categorie;
            }

            /// <summary>
            /// Internal, so outside assemblies can create categories only without an icon.
            /// </summary>
            internal static MenuItemCategorie Get(string name, string icon)
            {
                MenuItemCategorie categorie = Get(name);
                categorie.IconName = icon;

                return categorie;
            }
        }
    }

    /// <summary>
    /// Model for a menu item with a command
    /// </summary>
    public class MenuItemFunction : MenuItemBase
    {
        /// <summary>
        /// The command that will be called when the menu item is clicked.
        /// </summary>
        public System.Windows.Input.ICommand TheCmd { get; private set; }

        /// <summary>
        /// Creates the control for this menu item
        /// </summary>
        /// <returns>with System.Windows.Controls.MenuItem as type</returns>
        internal override System.Windows.Controls.Control CreateControlForMenuItem()
        {
            System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
            menuItem.Header = Name;
            TrySetIcon(menuItem);
            // A null command leaves the item clickable but with no action.
            menuItem.Command = TheCmd;
            return menuItem;
        }

        /// <summary>
        /// Factory for object creation.
        /// </summary>
        public class Factory
        {
            /// <summary>
            /// Gets a <see cref="MenuItemFunction"/> item with the given values.
            /// </summary>
            /// <param name="name">The name of the menu item.</param>
            /// <param name="command">Command</param>
            /// <returns></returns>
            public static MenuItemFunction Get(string name, System.Windows.Input.ICommand command)
            {
                MenuItemFunction function = new MenuItemFunction();
                function.Name = name;
                function.TheCmd = command;

                return function;
            }

            /// <summary>
            /// Gets a <see cref="MenuItemFunction"/> item with the given values.
            /// </summary>
            /// <param name="name">The name of the menu item.</param>
            /// <param name="command">The command.</param>
            /// <param name="optionalIcon">The optional icon.</param>
            /// <returns></returns>
            public static MenuItemFunction Get(string name, System.Windows.Input.ICommand command, string optionalIcon)
            {
                MenuItemFunction function = Get(name, command);
                function.IconName = optionalIcon;
                return function;
            }
        }
    }

    /// <summary>
    /// For a menu entry in the ViewModel
    /// </summary>
    public abstract class MenuItemIVM
    {
        /// <summary>
        /// Creates the control for this menu item
        /// </summary>
        /// <returns>with any System.Windows.Controls as type</returns>
        internal abstract System.Windows.Controls.Control CreateControlForMenuItem();
    }

    /// <summary>
    /// A menu item for a seperator
    /// </summary>
    public class MenuItemSeperator : MenuItemIVM
    {
        /// <summary>
        /// Creates the control for this menu item
        /// </summary>
        /// <returns>with System.Windows.Controls.Separator as type</returns>
        internal override System.Windows.Controls.Control CreateControlForMenuItem()
        {
            System.Windows.Controls.Separator menuItem = new System.Windows.Controls.Separator();
            return menuItem;
        }

        /// <summary>
        /// Factory for object creation.
        /// </summary>
        public class Factory
        {
            /// <summary>
            /// Gets a <see cref="MenuItemSeperator"/> item with the given values.
            /// </summary>
            /// <returns></returns>
            public static MenuItemSeperator Get()
            {
                MenuItemSeperator mseperator = new MenuItemSeperator();

                return mseperator;
            }
        }
    }
}
