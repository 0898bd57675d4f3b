/*
 * Wraps a native Data_OLA_Ausleger record behind a handle. The nested factory passes twenty values
 * to native code: a base, a track reference, seven UStrings and eleven doubles. TryImport and
 * TryExport move arrays of these records to and from a CSV location, and the getters read each
 * stored field back. String results are wrapped directly in new objects, while base and reference
 * results are resolved through the factories of their types. Each native call that takes managed
 * arguments is followed by GC.KeepAlive on the objects whose handles it used.
 */
using System;

namespace BradaTo.SDK{
public class Data_OLA_Ausleger
{
/// <summary>
/// Takes an existing native handle; the assert rejects a zero handle, so a wrapper never starts out
/// empty.
/// </summary>
internal Data_OLA_Ausleger(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	instance = native;
}
/// <summary>
/// Release happens only here, during finalization. Clearing the field afterwards means a handle is
/// never released twice by this wrapper.
/// </summary>
~Data_OLA_Ausleger()
{
	if(IntPtr.Zero != instance)
	{
		Djinee.Data_OLA_Ausleger_Release(instance);
		instance = IntPtr.Zero;
	}
}

public class Data_OLA_AuslegerFactory: DjineeFactory<Data_OLA_Ausleger>
{
/// <summary>
/// dataBase and gleis may be null and are then passed as a zero handle. The seven UString arguments
/// are dereferenced directly, so a null among them throws NullReferenceException before the native
/// call. The doubles are passed through unchanged.
/// </summary>
public Data_OLA_Ausleger Get(Data_Base dataBase,Data_Reference gleis,UString olaMast,UString hoehensystem,Double deltaZ,UString mgaModell,Double mgaLaenge,Double abstandMGAMVK,UString hsModell,Double hsLaenge,UString bezugAbstandHS_A,Double abstandHS_A,UString aModell,Double fahrdrahthoehe,Double systemhoehe,Double systembreiteZuschlag,Double querverschiebung,UString querhalterModell,Double hoehenverschiebung,Double fahrdrahtPendelabstand)
{
	var dataBase_instance = (dataBase != null? dataBase.instance: IntPtr.Zero);
	var gleis_instance = (gleis != null? gleis.instance: IntPtr.Zero);
	var olaMast_instance = olaMast.instance;
	var hoehensystem_instance = hoehensystem.instance;
	var mgaModell_instance = mgaModell.instance;
	var hsModell_instance = hsModell.instance;
	var bezugAbstandHS_A_instance = bezugAbstandHS_A.instance;
	var aModell_instance = aModell.instance;
	var querhalterModell_instance = querhalterModell.instance;
	var _retval = Djinee.Data_OLA_Ausleger_Factory_Get_Data_Base_Data_Reference_UString_UString_Float64_UString_Float64_Float64_UString_Float64_UString_Float64_UString_Float64_Float64_Float64_Float64_UString_Float64_Float64(dataBase_instance,gleis_instance,olaMast_instance,hoehensystem_instance,deltaZ,mgaModell_instance,mgaLaenge,abstandMGAMVK,hsModell_instance,hsLaenge,bezugAbstandHS_A_instance,abstandHS_A,aModell_instance,fahrdrahthoehe,systemhoehe,systembreiteZuschlag,querverschiebung,querhalterModell_instance,hoehenverschiebung,fahrdrahtPendelabstand);
	Data_OLA_Ausleger _retvalmanaged = null;
	// A zero handle from native code means no record was built, and the method returns null.
	if (IntPtr.Zero != _retval)
	{
		bool needsFree = false;
		// The type's factory supplies the managed wrapper and reports through needsFree whether
		// this returned handle must be released here.
		_retvalmanaged = Data_OLA_Ausleger.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_OLA_Ausleger_Release(_retval);
		}
	}

	// Keeps each argument reachable until this point, after the native call, so a finalizer cannot
	// release a handle while native code may still read it.
	if(dataBase!=null)
		GC.KeepAlive(dataBase);
	if(gleis!=null)
		GC.KeepAlive(gleis);
	GC.KeepAlive(olaMast);
	GC.KeepAlive(hoehensystem);
	GC.KeepAlive(mgaModell);
	GC.KeepAlive(hsModell);
	GC.KeepAlive(bezugAbstandHS_A);
	GC.KeepAlive(aModell);
	GC.KeepAlive(querhalterModell);

	return _retvalmanaged;
}
internal override Data_OLA_Ausleger CreateManaged(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	var ClassReference = new Data_OLA_Ausleger(native);
	return ClassReference;
}
}
/// <summary>
/// The out array is created through its factory before the call, so the caller receives that array
/// whatever the native result is. The bool reports whether the import succeeded, and csvFile must
/// not be null.
/// </summary>
public static bool TryImport(out Array_Data_OLA_Ausleger aimAusleger,Location csvFile)
{
	aimAusleger = Array_Data_OLA_Ausleger.Factory.Get();
	var aimAusleger_instance = aimAusleger.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_OLA_Ausleger_TryImport_Array_Data_OLA_Ausleger_Location(ref aimAusleger_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(aimAusleger);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
/// <summary>
/// Passes the array handle and the target location handle straight through. Both must be non-null,
/// and the result is the native success flag.
/// </summary>
public static bool TryExport(Array_Data_OLA_Ausleger aimAusleger,Location csvFile)
{
	var aimAusleger_instance = aimAusleger.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_OLA_Ausleger_TryExport_Array_Data_OLA_Ausleger_Location(aimAusleger_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(aimAusleger);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
/// <summary>
/// Returns a new UString over the native handle on each call, or null when the native side returns
/// zero.
/// </summary>
public UString GetOLAMast()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetOLAMast(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetHoehensystem()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetHoehensystem(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Numeric getters like this one return the native value as is. KeepAlive stops this wrapper, and
/// therefore its handle, from being finalized during the call.
/// </summary>
public Double GetDeltaZ()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetDeltaZ(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetMGAModell()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetMGAModell(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetMGALaenge()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetMGALaenge(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetAbstandMGAMVK()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetAbstandMGAMVK(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetHSModell()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetHSModell(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetHSLaenge()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetHSLaenge(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetBezugAbstandHS_A()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetBezugAbstandHS_A(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetAbstandHS_A()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetAbstandHS_A(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetAModell()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetAModell(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetFahrdrahthoehe()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetFahrdrahthoehe(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetSystemhoehe()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetSystemhoehe(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetSystembreiteZuschlag()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetSystembreiteZuschlag(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetQuerverschiebung()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetQuerverschiebung(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetQuerhalterModell()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetQuerhalterModell(instance);
	UString _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new UString(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetHoehenverschiebung()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetHoehenverschiebung(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Double GetFahrdrahtPendelabstand()
{
	var _retval = Djinee.Data_OLA_Ausleger_GetFahrdrahtPendelabstand(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Unlike the string getters, the handle goes through the factory of Data_Base, which reports
/// through needsFree whether this handle must be released here.
/// </summary>
public Data_Base GetBase()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetBase(instance);
	Data_Base _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_Base.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_Base_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Data_Reference GetGleis()
{
	IntPtr _retval = Djinee.Data_OLA_Ausleger_GetGleis(instance);
	Data_Reference _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_Reference.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_Reference_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}


/// <summary>
/// The native handle that this wrapper releases in its finalizer; it is zero once that has
/// happened.
/// </summary>
internal IntPtr instance = IntPtr.Zero;
/// <summary>
/// Once factoryInstance is set, this getter returns it without taking the lock; only the first
/// calls contend for the write lock.
/// </summary>
public static Data_OLA_AuslegerFactory Factory
{
	get
	{
		Data_OLA_AuslegerFactory tmp = factoryInstance;
		if (tmp == null)
		{
			locker.EnterWriteLock();
			if (factoryInstance == null)
			{
				factoryInstance = new Data_OLA_AuslegerFactory();
			}
			tmp = factoryInstance;
			locker.ExitWriteLock();
		}
		return tmp;
	}
}
/// <summary>
/// These fields are static, so there is one factory and one lock for Data_OLA_Ausleger as a whole,
/// not one per object.
/// </summary>
static Data_OLA_AuslegerFactory factoryInstance = null;
static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
}
}
