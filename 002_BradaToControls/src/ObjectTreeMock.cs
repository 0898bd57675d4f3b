/*
 * Exposes a visible-items container that nothing here assigns, so it stays null.
 */
namespace BradaTo.Controls
{
    internal class ObjectTreeMock : ObjectTreeIVM
    {
        public ItemContainerIVM VisibleItems { get; private set; }
    }
}
