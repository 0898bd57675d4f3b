/*
 * Pylon types are numbered explicitly 1 to 3, so the default value 0 names none of them.
 */
namespace BradaTo.SDK
{
	public enum CatenaryPylonType
	{
        CatenaryAnglePylon = 1,
		CatenaryFlatPylon = 2,
		CatenaryConcretePylon = 3
	}
}
