/*
 * Implements every abstract tree item member as an auto-property, and only Name gets a value, so
 * the rest keep their defaults: zero indent, false flags and null icon, commands and button group.
 */
using System.Windows.Input;

using GongDragDrop;

namespace BradaTo.Controls
{
    internal class ObjectTreeItemMock : ObjectTreeItemIVM
    {
        public override int IdentInPixel { get; }

        public override bool IsExpandable { get; }

        public override bool IsExpanded { get; set; }

        public override bool IsSelected { get; }

        public override IconIVM Icon { get; }

        public override string Name { get; }

        public override ICommand OnSelectionChangesCmd { get; }

        public override ICommand OnDoubleClickCmd { get; }

        public override IUIGroup<ImageButtonIVM> AdditionalCommands { get; }

        /// <summary>
        /// Context menu and drop handler stay null until set; together with IsExpanded they are the
        /// only settable members.
        /// </summary>
        public override ContextMenuControl ContextMenu { get; set; }

        public override IDropTarget DropHandler { get; set; }

        public ObjectTreeItemMock()
        {
            Name = "TreeItem";
        }
    }
}
