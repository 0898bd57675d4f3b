/*
 * Alpha mode for the DXT compressor: AutoDetect 0, Enabled 1, Disabled 2.
 */
namespace BradaTo.SDK {
	public enum DXTCompressorAlpha {
		AutoDetect,
		Enabled,
		Disabled
	}
}
