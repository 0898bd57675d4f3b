/*
 * Overrides the base symbols with a mock group of three image button mocks, created for each
 * instance.
 */
namespace BradaTo.Controls
{
    internal class SymbolGroupMock : SymbolGroupIVM
    {
        public override IUIGroup<ImageButtonIVM> Symbols { get; protected set; } =
        new UIMockGroup<ImageButtonIVM>() {
                new ImageButtonMock(),
                new ImageButtonMock(),
                new ImageButtonMock()
        };
    }
}
