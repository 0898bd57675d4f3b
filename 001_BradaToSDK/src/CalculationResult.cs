/*
 * Outcome codes numbered by order: Ok is 0, Error 1, Extrapolation 2.
 */
namespace BradaTo.SDK
{
	public enum CalculationResult
	{
		Ok,
		Error,
		Extrapolation
	}
}
