/*
 * Wraps a native engine handle: reads its name, maximum velocity and mass, and sets its braking
 * acceleration through Djinee calls. Engines come from the nested factory. GetDefault asks native
 * code for a default engine, and TryImportFromTFZ builds one from a stream. Both return null when
 * native code returns a zero handle, and otherwise turn the pointer into a managed wrapper through
 * Factory.Get.
 */
using System;

namespace BradaTo.SDK
{
public class RTS_Engine
{
    public UString GetName()
    {
        var nativeResult = Djinee.RTS_Engine_GetName(this.instance);
        // A zero pointer gives null rather than a UString around nothing.
        UString result = nativeResult != IntPtr.Zero? new UString(nativeResult) : null;


        GC.KeepAlive(this);

        return result;
    }
    public double GetVMax()
    {
        var result = Djinee.RTS_Engine_GetVMax(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public double GetMass()
    {
        var result = Djinee.RTS_Engine_GetMass(this.instance);
        GC.KeepAlive(this);
        return result;
    }
    public void SetBrakingAcceleration(double brakingAccelaration)
    {


		Djinee.RTS_Engine_SetBrakingAcceleration_Float64(this.instance, brakingAccelaration);

        GC.KeepAlive(this);

    }


	static volatile RTS_Engine.RTS_EngineFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RTS_Engine.RTS_EngineFactory Factory
	{
		get 
		{
			// Double-checked creation: the unlocked null test skips the lock once the factory
			// exists, and the second test under the write lock stops two threads that both saw
			// null from each creating a factory.
			if (factoryInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new RTS_EngineFactory();
				}
				locker.ExitWriteLock();
			}

			return factoryInstance;
		}
	}

	public class RTS_EngineFactory : DjineeFactory<RTS_Engine>
	{
#region __CUSTOM__DJINEE_FACTORIES___RTS_Engine
public RTS_Engine GetDefault()
{
	var nativeResult = Djinee.RTS_Engine_Factory_GetDefault();
	RTS_Engine result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = RTS_Engine.Factory.Get(out found, nativeResult);
		// When Get reports the handle as found, the reference this call got from native code is
		// released at once; otherwise it stays with the wrapper Get returned.
		if (found) {Djinee.RTS_Engine_Release(nativeResult);}
	}



	return result;
}

public RTS_Engine TryImportFromTFZ(Stream tfzFile)
{
	// A null stream is sent as IntPtr.Zero, and the KeepAlive below is skipped for it.
	var arg0 = tfzFile != null? tfzFile.instance : IntPtr.Zero;

	var nativeResult = Djinee.RTS_Engine_Factory_TryImportFromTFZ_Stream(arg0);
	RTS_Engine result = null;
	if (IntPtr.Zero != nativeResult)
	{
		var found = false;
		result = RTS_Engine.Factory.Get(out found, nativeResult);
		if (found) {Djinee.RTS_Engine_Release(nativeResult);}
	}


	if (tfzFile != null) {GC.KeepAlive(tfzFile);}



	return result;
}
#endregion
		internal override RTS_Engine CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new RTS_Engine(native);
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	internal RTS_Engine(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		this.instance = native;
	}

	~RTS_Engine()
	{
		if (IntPtr.Zero != this.instance)
		{
			Djinee.RTS_Engine_Release(this.instance);
	        this.instance = IntPtr.Zero;
	    }
	}
}
} // namespace BradaTo.SDK
