/*
 * Describes a window view-model with a title and one definitions panel. The mock supplies a fixed
 * German title and builds a panel mock, whose own constructor then creates all of the panel's
 * child mocks.
 */
namespace BradaTo.Controls
{
    public interface EnergyDefinitionsWindowIVM
    {
        #region Properties
        string                      WindowTitle { get; }

        EnergyDefinitionsPanelIVM   DefinitionsPanel { get;}
        #endregion
    }

    internal class EnergyDefinitionsWindowMock : EnergyDefinitionsWindowIVM
    {
        public string                      WindowTitle { get => "Fenstertitel"; }

        public EnergyDefinitionsPanelIVM   DefinitionsPanel { get; private set;}

        public EnergyDefinitionsWindowMock(){
            DefinitionsPanel = new EnergyDefinitionsPanelMock();
        }
    }
}
