/*
 * Four length kinds, 2D and 3D variants of two measures, numbered 0 to 3.
 */
namespace BradaTo.SDK
{
	public enum CrossingLengthType
	{
		EinflussLaenge2D,
		EinflussLaenge3D,
		BohrungsLaenge2D,
		BohrungsLaenge3D
	}
}
