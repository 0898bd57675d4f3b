namespace BradaTo.Controls
{
    /// <summary>
    /// Window contract that holds the energy definitions panel.
    /// </summary>
    public interface EnergyDefinitionsWindowIVM
    {
        string WindowTitle { get; }

        EnergyDefinitionsPanelIVM DefinitionsPanel { get; }
    }
}
