/*
 * Argument kinds Location, UString and Float64, implicitly numbered 0 to 2.
 */
namespace BradaTo.SDK
{
	public enum BimCenterArgumentType
	{
		Location,
		UString,
		Float64,
	}
}
