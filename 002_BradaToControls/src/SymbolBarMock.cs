/*
 * Provides a mock group holding three symbol group mocks, created once for each instance.
 */
namespace BradaTo.Controls 
{
    internal class SymbolBarMock : SymbolBarIVM
    {
        public IUIGroup<SymbolGroupIVM> Groups { get; private set; } = new UIMockGroup<SymbolGroupIVM>() {
                new SymbolGroupMock(),
                new SymbolGroupMock(),
                new SymbolGroupMock()
            };
    }
}
