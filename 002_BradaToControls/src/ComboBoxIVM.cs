namespace BradaTo.Controls
{
    public interface ComboBoxIVM
    {
        // All items are in a group.
        IUIGroup<ComboBoxItemIVM> ItemGroup { get; }

        // Selected = The one in focus. Any key stroke enters the typed string in the box and jumps to the first item that matches
        // the string. Chnages the SelectedObject.
        ComboBoxItemIVM SelectedItem { get; }

        // Description title of the combo
        string Description { get; }
    }
}
