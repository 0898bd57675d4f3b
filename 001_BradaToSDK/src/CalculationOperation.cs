/*
 * Chooses a Cut or Subtract operation, implicitly numbered 0 and 1.
 */
namespace BradaTo.SDK
{
	public enum CalculationOperation
	{
		Cut,
		Subtract,
	}
}
