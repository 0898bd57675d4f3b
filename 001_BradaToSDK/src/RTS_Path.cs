/*
 * Wraps a native path of simulated points. It reads the point count and each point's station,
 * time, velocity, acceleration and phase by index, shifts the path's start time, and exports it to
 * a CSV location. Paths come back from RouteTimeSimulator.TrySimulate through the nested factory,
 * and RTS_Path_StationEvaluator takes them as input.
 */
using System;

namespace BradaTo.SDK
{
public class RTS_Path
{
    public int GetNumPoints()
    {
        var result = Djinee.RTS_Path_GetNumPoints(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public void GetPointAt(ref double aimStation, ref double aimTime, ref double aimV, ref double aimA, ref RTS_Point_Phase aimPhase, int index)
    {
		// The ref values are copied into locals so native code can read and overwrite them, then
		// copied back into the caller's variables; the phase enum crosses as an int and is cast
		// back afterwards.
		var arg0 = aimStation;
		var arg1 = aimTime;
		var arg2 = aimV;
		var arg3 = aimA;
		var arg4 = (int)aimPhase;

		Djinee.RTS_Path_GetPointAt_Float64_Float64_Float64_Float64_RTS_Point_Phase_IndexT(this.instance, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, index);

        aimStation = arg0;
        aimTime = arg1;
        aimV = arg2;
        aimA = arg3;
        aimPhase = (RTS_Point_Phase)arg4;
		
        GC.KeepAlive(this);

    }
    public void SetStartTime(double newStartTime)
    {


		Djinee.RTS_Path_SetStartTime_Float64(this.instance, newStartTime);

        GC.KeepAlive(this);

    }
    public bool TryExportAsCSV(Location csvFile)
    {
		// csvFile must be non-null, because its handle is read directly; the bool is the success
		// result of the native export.
		var arg0 = csvFile.instance;
		var result = Djinee.RTS_Path_TryExportAsCSV_Location(this.instance, arg0);
		GC.KeepAlive(this);
GC.KeepAlive(csvFile);
        return result;
    }


	static volatile RTS_Path.RTS_PathFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RTS_Path.RTS_PathFactory Factory
	{
		get 
		{
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new RTS_PathFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class RTS_PathFactory : DjineeFactory<RTS_Path>
	{
		internal override RTS_Path CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new RTS_Path(native);
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	internal RTS_Path(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	~RTS_Path()
	{
		if (IntPtr.Zero != this.instance)
		{
			Djinee.RTS_Path_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
