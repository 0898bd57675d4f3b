/*
 * Compressor quality levels numbered from SuperFast = 0 to Uber = 4.
 */
namespace BradaTo.SDK {
	public enum DXTCompressorQuality {
		SuperFast = 0, 
		Fast, 
		Normal, 
		Better, 
		Uber
	}
}
