/*
 * Bundle kinds EinfachSeil to ViererBuendel, implicitly numbered 0 to 3.
 */
namespace BradaTo.SDK
{
	public enum ConductorBundleType
	{
        EinfachSeil,
		ZweierBuendel,
		DreierBuendel,
		ViererBuendel
	}
}
