/*
 * Exposes a mock group filled with three separate item mocks, each carrying the same fixed
 * strings.
 */
namespace BradaTo.Controls
{
    internal class NavigationViewMock : NavigationViewIVM
    {
        public IUIGroup<NavigationViewItemIVM> Items { get; private set; }

        public NavigationViewMock()
        {
            // Assigned once here; the private setter stops code outside this class from replacing
            // the group.
            Items = new UIMockGroup<NavigationViewItemIVM>()
            {
                new NavigationViewItemMock(),
                new NavigationViewItemMock(),
                new NavigationViewItemMock(),
            };
        }
    }
}
