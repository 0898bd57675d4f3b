/*
 * Detects the format of an Achse or Gradiente file through static native calls. Success comes back
 * as a bool, and the detected format comes back through a ref enum.
 */
namespace BradaTo.SDK
{
	public class RoutePortHelper
	{
		public static bool TryGetAchseFileFormat(ref AchseFileFormat aimFormat, Location file)
		{
			// The enum goes to native code as an int by ref, so its incoming value is visible
			// there. Whatever int the native call leaves behind is cast back into aimFormat, and
			// file is dereferenced without a null check.
			int cs_in_out_aimFormat = (int)aimFormat;
			var cs_in_file = file.instance;
			bool ret_val = Djinee.RoutePortHelper_TryGetAchseFileFormat_AchseFileFormat_Location(ref cs_in_out_aimFormat, cs_in_file);
			aimFormat = (AchseFileFormat)cs_in_out_aimFormat;
			System.GC.KeepAlive(file);
			return ret_val;
		}

		public static bool TryGetGradienteFileFormat(ref GradienteFileFormat aimFormat, Location file)
		{
			// Works the same way for GradienteFileFormat: the enum makes an int round trip by ref,
			// and file must not be null.
			int cs_in_out_aimFormat = (int)aimFormat;
			var cs_in_file = file.instance;
			bool ret_val = Djinee.RoutePortHelper_TryGetGradienteFileFormat_GradienteFileFormat_Location(ref cs_in_out_aimFormat, cs_in_file);
			aimFormat = (GradienteFileFormat)cs_in_out_aimFormat;
			System.GC.KeepAlive(file);
			return ret_val;
		}
	}
}
