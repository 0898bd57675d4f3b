/*
 * Texture kind for compression: Texture2D is 0, Cubemap3D is 1.
 */
namespace BradaTo.SDK {
	public enum DXTCompressorTextureType {
		Texture2D,
		Cubemap3D
	}
}
