namespace BradaTo.Controls
{
	/// <summary>
	/// Panel to edit Conductor definitions.
	/// </summary>
	public abstract class ConductorDefinitionsIVM : ItemIVM
	{
	}

	internal class ConductorDefinitionsMock : ConductorDefinitionsIVM
	{
	}
}
