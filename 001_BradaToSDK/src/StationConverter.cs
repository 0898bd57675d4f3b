/*
 * Builds native station converters between two 2D route elements in a chosen mode and wraps them.
 * The class has no instance methods of its own and is passed as an argument elsewhere, for example
 * to PortRaumlinie.TryImportSuperElevation. The factory offers two Get overloads: one takes
 * source, target and mode, and the other also takes an optional external-station container for
 * each side. Null arguments go to native code as zero handles, and a zero result gives null.
 */
using System;

namespace BradaTo.SDK
{
public class StationConverter
{

	static volatile StationConverter.StationConverterFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static StationConverter.StationConverterFactory Factory
	{
		get 
		{
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new StationConverterFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class StationConverterFactory : DjineeFactory<StationConverter>
	{
#region __CUSTOM__DJINEE_FACTORIES___StationConverter
public StationConverter Get(RouteElement2D source, RouteElement2D target, StationConverterMode mode)
{
	var arg0 = source != null? source.instance : IntPtr.Zero;

	var arg1 = target != null? target.instance : IntPtr.Zero;

	// The mode enum crosses the native boundary as its int value.
	var arg2 = (int)mode;

	var nativeResult = Djinee.StationConverter_Factory_Get_RouteElement2D_RouteElement2D_StationConverterMode(arg0, arg1, arg2);
	StationConverter result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = StationConverter.Factory.Get(out found, nativeResult);
		if (found) {Djinee.StationConverter_Release(nativeResult);}
	}


	// Source and target stay reachable until after the native call, so their finalizers cannot
	// release the handles it reads.
	if (source != null) {GC.KeepAlive(source);}

	if (target != null) {GC.KeepAlive(target);}



	return result;
}

/// <summary>
/// Works like the three-argument overload, but each external-station container is optional and is
/// sent as IntPtr.Zero when null.
/// </summary>
public StationConverter Get(ExternalStationContainer optSourceExternalStations, RouteElement2D source, RouteElement2D target, ExternalStationContainer optTargetExternalStations, StationConverterMode mode)
{
	var arg0 = optSourceExternalStations != null? optSourceExternalStations.instance : IntPtr.Zero;

	var arg1 = source != null? source.instance : IntPtr.Zero;

	var arg2 = target != null? target.instance : IntPtr.Zero;

	var arg3 = optTargetExternalStations != null? optTargetExternalStations.instance : IntPtr.Zero;

	var arg4 = (int)mode;

	var nativeResult = Djinee.StationConverter_Factory_Get_ExternalStationContainer_RouteElement2D_RouteElement2D_ExternalStationContainer_StationConverterMode(arg0, arg1, arg2, arg3, arg4);
	StationConverter result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = StationConverter.Factory.Get(out found, nativeResult);
		if (found) {Djinee.StationConverter_Release(nativeResult);}
	}


	if (optSourceExternalStations != null) {GC.KeepAlive(optSourceExternalStations);}

	if (source != null) {GC.KeepAlive(source);}

	if (target != null) {GC.KeepAlive(target);}

	if (optTargetExternalStations != null) {GC.KeepAlive(optTargetExternalStations);}



	return result;
}
#endregion
		internal override StationConverter CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new StationConverter(native);
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	internal StationConverter(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	/// <summary>
	/// Releases the native converter and then zeroes the handle, so the zero check stops a second
	/// release on this instance.
	/// </summary>
	~StationConverter()
	{
		if (IntPtr.Zero != this.instance)
		{
			Djinee.StationConverter_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
