using System.Windows.Input;

using GongDragDrop;

namespace BradaTo.Controls
{
    /// <summary>
    /// A Item ViewModel for an Object, which will be displayed in a ObjectTree.
    /// </summary>
    public abstract class ObjectTreeItemIVM : ItemIVM
    {
        /// <summary>
        /// Gets the ident in pixel. 0 for no ident.
        /// </summary>
        /// <value>
        /// The ident in pixel.
        /// </value>
        public abstract int IdentInPixel { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is expandable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is expandable; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsExpandable { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsExpanded { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsSelected { get; }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public abstract IconIVM Icon { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the on selection changes command. If this item is selected/deselected this
        /// command will be fired to indicated a selection change.
        /// </summary>
        /// <value>
        /// The on selection changes command.
        /// </value>
        public abstract ICommand OnSelectionChangesCmd { get; }

        /// <summary>
        /// Gets the on mouse double click command.
        /// </summary>
        /// <value>
        /// The on double click command.
        /// </value>
        public abstract ICommand OnDoubleClickCmd { get; }

        /// <summary>
        /// Extra commands, which can be used next to this item. For example: Save, Load, Delete.
        /// </summary>
        /// <returns></returns>
        public abstract IUIGroup<ImageButtonIVM> AdditionalCommands { get; }

        /// <summary>
        /// Gets or sets the context menu.
        /// </summary>
        /// <value>
        /// The context menu.
        /// </value>
        public abstract ContextMenuControl ContextMenu { get; set; }

        /// <summary>
        /// Gets or sets the drop handler.
        /// </summary>
        /// <value>
        /// The drop handler.
        /// </value>
        public abstract IDropTarget DropHandler { get; set; }
    }
}
