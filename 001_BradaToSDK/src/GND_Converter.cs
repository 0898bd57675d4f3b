/*
 * Turns an array of mdb file locations directly into three output locations through one static
 * native call, with no model object created on the managed side.
 */
namespace BradaTo.SDK
{
	public class GND_Converter
	{
		public static bool TryCreateRailnetwork(out Location aimKilometrierungCsv, out Location aimGleiseCsv, out Location aimWeichenCsv, Array_Location mdbFiles)
		{
			// Each out Location is created with Location.Factory.Get() before the call, so native
			// code gets a handle for each one by ref. mdbFiles is dereferenced with no null check.
			// The returned bool comes straight from the native call.
			aimKilometrierungCsv = Location.Factory.Get();
			var cs_in_out_aimKilometrierungCsv = aimKilometrierungCsv.instance;
			aimGleiseCsv = Location.Factory.Get();
			var cs_in_out_aimGleiseCsv = aimGleiseCsv.instance;
			aimWeichenCsv = Location.Factory.Get();
			var cs_in_out_aimWeichenCsv = aimWeichenCsv.instance;
			var cs_in_mdbFiles = mdbFiles.instance;
			bool ret_val = Djinee.GND_Converter_TryCreateRailnetwork_Location_Location_Location_Array_Location(ref cs_in_out_aimKilometrierungCsv, ref cs_in_out_aimGleiseCsv, ref cs_in_out_aimWeichenCsv, cs_in_mdbFiles);
			System.GC.KeepAlive(aimKilometrierungCsv);
			System.GC.KeepAlive(aimGleiseCsv);
			System.GC.KeepAlive(aimWeichenCsv);
			System.GC.KeepAlive(mdbFiles);
			return ret_val;
		}
	}
}
