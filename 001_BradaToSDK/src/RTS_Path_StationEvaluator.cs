/*
 * Evaluates a simulated path by station. For a given station it returns elapsed time, velocity,
 * acceleration and phase, and it also reports the start and end stations of the path. An evaluator
 * is obtained from the nested factory's Get with an RTS_Path. A null path is sent as a zero
 * handle, and a zero native result gives null.
 */
using System;

namespace BradaTo.SDK
{
public class RTS_Path_StationEvaluator
{
    public double GetStartStation()
    {
        var result = Djinee.RTS_Path_StationEvaluator_GetStartStation(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public double GetEndStation()
    {
        var result = Djinee.RTS_Path_StationEvaluator_GetEndStation(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public void Evaluate(ref double aimTimePast, ref double aimV, ref double aimA, ref RTS_Point_Phase aimPhase, double station)
    {
		// Each ref value is copied to a local, passed to native code by reference and copied back
		// afterwards; the phase crosses the boundary as an int.
		var arg0 = aimTimePast;
		var arg1 = aimV;
		var arg2 = aimA;
		var arg3 = (int)aimPhase;


		Djinee.RTS_Path_StationEvaluator_Evaluate_Float64_Float64_Float64_RTS_Point_Phase_Float64(this.instance, ref arg0, ref arg1, ref arg2, ref arg3, station);

        aimTimePast = arg0;
        aimV = arg1;
        aimA = arg2;
        aimPhase = (RTS_Point_Phase)arg3;

        GC.KeepAlive(this);

    }


	static volatile RTS_Path_StationEvaluator.RTS_Path_StationEvaluatorFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RTS_Path_StationEvaluator.RTS_Path_StationEvaluatorFactory Factory
	{
		get 
		{
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new RTS_Path_StationEvaluatorFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class RTS_Path_StationEvaluatorFactory : DjineeFactory<RTS_Path_StationEvaluator>
	{
#region __CUSTOM__DJINEE_FACTORIES___RTS_Path_StationEvaluator
public RTS_Path_StationEvaluator Get(RTS_Path path)
{
	var arg0 = path != null? path.instance : IntPtr.Zero;

	var nativeResult = Djinee.RTS_Path_StationEvaluator_Factory_Get_RTS_Path(arg0);
	RTS_Path_StationEvaluator result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = RTS_Path_StationEvaluator.Factory.Get(out found, nativeResult);
		if (found) {Djinee.RTS_Path_StationEvaluator_Release(nativeResult);}
	}

	// The path stays reachable until the native Get has returned, so its finalizer cannot release
	// the handle native code is reading.
	if (path != null) {GC.KeepAlive(path);}


	return result;
}
#endregion
		internal override RTS_Path_StationEvaluator CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new RTS_Path_StationEvaluator(native);
		}
	}

	/// <summary>
	/// Handle passed to every native call on this wrapper and released by the finalizer.
	/// </summary>
	internal IntPtr instance = IntPtr.Zero;

	internal RTS_Path_StationEvaluator(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	~RTS_Path_StationEvaluator()
	{
		if (IntPtr.Zero != this.instance)
		{
			Djinee.RTS_Path_StationEvaluator_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
