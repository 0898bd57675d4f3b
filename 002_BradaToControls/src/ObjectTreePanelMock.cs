/*
 * Pairs a fixed panel title with a new symbol bar mock and an object tree mock, both built once in
 * the constructor.
 */
namespace BradaTo.Controls
{
    internal class ObjectTreePanelMock : ObjectTreePanelIVM
    {
        public string PanelTitle
        {
            get
            {
                return "Objekte";
            }
        }

        public SymbolBarIVM SymbolBar { get; private set; }
        public ObjectTreeIVM ObjectTree { get; private set; }

        public ObjectTreePanelMock()
        {
            SymbolBar = new SymbolBarMock();
            ObjectTree = new ObjectTreeMock();
        }
    }
}
