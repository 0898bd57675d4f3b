namespace BradaTo.Controls
{
    /// <summary>
    /// One combo entry, where Label is shown and Object is the value behind it.
    /// </summary>
    public interface ComboBoxItemIVM
    {
        // title of the combo
        string Label { get; }

        // object of the combo
        object Object { get; }
    }
}
