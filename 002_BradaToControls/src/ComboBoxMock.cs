/*
 * Provides a combo box view model with four fixed options, the one at index 0 preselected. Its
 * description is either "Choose one" or a text supplied by the caller.
 */
namespace BradaTo.Controls
{
    internal class ComboBoxMock : ComboBoxIVM
    {
        #region property
        // properties
        public IUIGroup<ComboBoxItemIVM> ItemGroup { get; set; }
        /// <summary>
        /// Both constructors set this only after ItemGroup is assigned, because indexing a null
        /// group would throw.
        /// </summary>
        public ComboBoxItemIVM SelectedItem { get; set; }
        /// <summary>
        /// The setter is private, so only the constructors choose the description.
        /// </summary>
        public string Description { get; private set; }
        #endregion

        public ComboBoxMock()
        {
            var list = new UIMockGroup<ComboBoxItemIVM>();
            list.Add(new ComboBoxItemMock("Option 1"));
            list.Add(new ComboBoxItemMock("Option 2"));
            list.Add(new ComboBoxItemMock("Option 3"));
            list.Add(new ComboBoxItemMock("Option 4"));
            ItemGroup = list;
            SelectedItem = ItemGroup[0];
            Description = "Choose one";
        }

        /// <summary>
        /// Builds the same list and selection as the parameterless constructor; only the
        /// description comes from the argument.
        /// </summary>
        public ComboBoxMock(string description)
        {
            var list = new UIMockGroup<ComboBoxItemIVM>();
            list.Add(new ComboBoxItemMock("Option 1"));
            list.Add(new ComboBoxItemMock("Option 2"));
            list.Add(new ComboBoxItemMock("Option 3"));
            list.Add(new ComboBoxItemMock("Option 4"));
            ItemGroup = list;
            SelectedItem = ItemGroup[0];
            Description = description;
        }
    }
}
