/*
 * Defines a definition item with a settable Name. The mock sets a fixed placeholder name in its
 * constructor.
 */
namespace BradaTo.Controls
{
    public abstract class PylonDefinitionItemIVM : ItemIVM
    {
        public abstract string Name { get; set; }



    }

    internal class PylonDefinitionItemMock : PylonDefinitionItemIVM
    {
        public PylonDefinitionItemMock() 
        { 
            Name = "Pole Name";

        }


        public override string Name { get; set; }
    }
}
