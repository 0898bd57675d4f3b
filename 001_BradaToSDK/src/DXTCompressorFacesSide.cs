/*
 * Face sides numbered from Right = 0 through Front = 5 in declaration order.
 */
namespace BradaTo.SDK {
	public enum DXTCompressorFacesSide {
		Right = 0, 
		Left, 
		Up, 
		Down, 
		Back, 
		Front
	}
}
