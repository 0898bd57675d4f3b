/*
 * Imports superelevation data from a file location through the native layer, optionally with a
 * station converter, and returns a managed container, or null when the native call returns a zero
 * handle.
 */
using System;

namespace BradaTo.SDK
{
public class PortRaumlinie
{
    public static SuperElevationContainer TryImportSuperElevation(StationConverter optStationConverter, Location superElevationFile)
    {
		var arg0 = optStationConverter != null? optStationConverter.instance : IntPtr.Zero;
		// superElevationFile must be non-null, because its handle is read directly; a null
		// optional converter is sent as IntPtr.Zero instead.
		var arg1 = superElevationFile.instance;
		var nativeResult = Djinee.PortRaumlinie_TryImportSuperElevation_StationConverter_Location(arg0, arg1);
		SuperElevationContainer result = null;
		if (IntPtr.Zero != nativeResult)
		{
			var found = false;
			result = SuperElevationContainer.Factory.Get(out found, nativeResult);
			if (found) {Djinee.SuperElevationContainer_Release(nativeResult);}
		}

        if (optStationConverter != null) {GC.KeepAlive(optStationConverter);}
GC.KeepAlive(superElevationFile);
        return result;
    }
}
} // namespace BradaTo.SDK
