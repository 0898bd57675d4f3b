/*
 * Request kinds; ShowMainWindow is the only one, with value 0.
 */
namespace BradaTo.SDK
{
	public enum BagelRequestType
	{
		ShowMainWindow,
	}
}
