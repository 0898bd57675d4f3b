/*
 * Drives a native route-time simulation. The route setter, the engine setter and the Register
 * calls pass their values straight to the native object behind the stored handle, and the wrapper
 * keeps no state of its own. TrySimulate with a time step returns an RTS_Path, or null when the
 * native simulation returns a zero handle. The simulator itself comes from the nested factory's
 * Get.
 */
using System;

namespace BradaTo.SDK
{
public class RouteTimeSimulator
{
    public void SetRoute(Curve2D axis, Curve1D gradiente)
    {
		// A null axis or gradient is sent as IntPtr.Zero; each non-null curve is kept alive until
		// the native call returns.
		var arg0 = axis != null? axis.instance : IntPtr.Zero;
		var arg1 = gradiente != null? gradiente.instance : IntPtr.Zero;


		Djinee.RouteTimeSimulator_SetRoute_Curve2D_Curve1D(this.instance, arg0, arg1);

        GC.KeepAlive(this);

        if (axis != null) {GC.KeepAlive(axis);}
if (gradiente != null) {GC.KeepAlive(gradiente);}

    }
    public void SetEngine(RTS_Engine engine)
    {
		var arg0 = engine != null? engine.instance : IntPtr.Zero;

		Djinee.RouteTimeSimulator_SetEngine_RTS_Engine(this.instance, arg0);

        GC.KeepAlive(this);

        if (engine != null) {GC.KeepAlive(engine);}

    }
    public void Register_BoundaryConditions(double startStation, double startVelocity, double endStation, double endVelocity, double startTime)
    {


		// All five values go to native code unchanged: start station and velocity, end station and
		// velocity, then start time.
		Djinee.RouteTimeSimulator_Register_BoundaryConditions_Float64_Float64_Float64_Float64_Float64(this.instance, startStation, startVelocity, endStation, endVelocity, startTime);

        GC.KeepAlive(this);

    }
    public void Register_RangeMaxVelocity(double sStart, double sEnd, double vMax)
    {


		Djinee.RouteTimeSimulator_Register_RangeMaxVelocity_Float64_Float64_Float64(this.instance, sStart, sEnd, vMax);

        GC.KeepAlive(this);

    }
    public void Register_BreakPoint(double station, double breakTime)
    {


		Djinee.RouteTimeSimulator_Register_BreakPoint_Float64_Float64(this.instance, station, breakTime);

        GC.KeepAlive(this);

    }
    public RTS_Path TrySimulate(double timeDelta)
    {

		// The returned handle is wrapped through RTS_Path.Factory, and the extra reference is
		// released when Get reports the path as already found.
		var nativeResult = Djinee.RouteTimeSimulator_TrySimulate_Float64(this.instance, timeDelta);
		RTS_Path result = null;
		if (IntPtr.Zero != nativeResult)
		{
			var found = false;
			result = RTS_Path.Factory.Get(out found, nativeResult);
			if (found) {Djinee.RTS_Path_Release(nativeResult);}
		}

        GC.KeepAlive(this);

        return result;
    }


	static volatile RouteTimeSimulator.RouteTimeSimulatorFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RouteTimeSimulator.RouteTimeSimulatorFactory Factory
	{
		get 
		{
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new RouteTimeSimulatorFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class RouteTimeSimulatorFactory : DjineeFactory<RouteTimeSimulator>
	{
#region __CUSTOM__DJINEE_FACTORIES___RouteTimeSimulator
public RouteTimeSimulator Get()
{
	var nativeResult = Djinee.RouteTimeSimulator_Factory_Get();
	RouteTimeSimulator result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = RouteTimeSimulator.Factory.Get(out found, nativeResult);
		if (found) {Djinee.RouteTimeSimulator_Release(nativeResult);}
	}

	return result;
}
#endregion
		internal override RouteTimeSimulator CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new RouteTimeSimulator(native);
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	/// <summary>
	/// The constructor is internal, so outside code gets wrappers through the factory; the pointer
	/// is asserted non-zero.
	/// </summary>
	internal RouteTimeSimulator(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	~RouteTimeSimulator()
	{
		if (IntPtr.Zero != this.instance)
		{
			Djinee.RouteTimeSimulator_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
