/*
 * Data kinds implicitly numbered 0 to 4, with Unknown last at 4.
 */
namespace BradaTo.SDK {
	public enum DataType {
		DatenLandXML,
		DataValidation,
		DatenBauvermessung,
		DatenPunktwolke,
		Unknown
	}
}
