/*
 * Saves a RoutePas to a stream and loads one back through native calls. Null arguments go over as
 * zero handles. Saving reports success as a bool, and loading returns null when native code gives
 * back a zero handle.
 */
using System;

namespace BradaTo.SDK
{
public class RoutePasSAL
{
    public static bool TrySaveToStream(RoutePas inst, Stream stream)
    {
		var arg0 = inst != null? inst.instance : IntPtr.Zero;
		var arg1 = stream != null? stream.instance : IntPtr.Zero;
		var result = Djinee.RoutePasSAL_TrySaveToStream_RoutePas_Stream(arg0, arg1);
		if (inst != null) {GC.KeepAlive(inst);}
		if (stream != null) {GC.KeepAlive(stream);}
        return result;
    }
    public static RoutePas TryLoadFromStream(Stream stream)
    {
		var arg0 = stream != null? stream.instance : IntPtr.Zero;
		var nativeResult = Djinee.RoutePasSAL_TryLoadFromStream_Stream(arg0);
		RoutePas result = null;
		if (IntPtr.Zero != nativeResult)
		{
			var found = false;
			// A found wrapper means the extra native reference from the load is released right
			// away.
			result = RoutePas.Factory.Get(out found, nativeResult);
			if (found) {Djinee.RoutePas_Release(nativeResult);}
		}
		if (stream != null) {GC.KeepAlive(stream);}			
        return result;
    }
}
} // namespace BradaTo.SDK
