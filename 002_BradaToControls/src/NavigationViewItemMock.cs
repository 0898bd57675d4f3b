/*
 * Supplies three fixed, read-only strings as the name, header and content values.
 */
namespace BradaTo.Controls
{
    internal class NavigationViewItemMock : NavigationViewItemIVM
    {
        public string Name { get; } = "My name";

        public object HeaderVM { get; } = "Header";

        public object ContentVM { get; } = "Content";
    }
}
