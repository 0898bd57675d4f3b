/*
 * Wraps a native Data_TrassierungBahn record that ties a base, a Data_Alignment and a
 * Data_StationingLine together with an ueberhoehung number and file, an intern flag and three
 * creation flags. The nested factory builds the record from these, and TryImport and TryExport
 * move arrays of records through a CSV location. The getters read the parts back and resolve the
 * alignment and stationing line through the wrappers defined alongside them, so those results obey
 * the same needsFree release rule.
 */
using System;

namespace BradaTo.SDK{
public class Data_TrassierungBahn
{
/// <summary>
/// Requires a non-zero handle, which this wrapper releases in its finalizer.
/// </summary>
internal Data_TrassierungBahn(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	instance = native;
}
~Data_TrassierungBahn()
{
	if(IntPtr.Zero != instance)
	{
		Djinee.Data_TrassierungBahn_Release(instance);
		instance = IntPtr.Zero;
	}
}

public class Data_TrassierungBahnFactory: DjineeFactory<Data_TrassierungBahn>
{
/// <summary>
/// dataBase, alignment and stationingLine may be null and are passed as zero handles.
/// ueberhoehungFile is read directly and must be non-null. The three create flags go to native code
/// in the order Schotter, Schwellen, Schienen.
/// </summary>
public Data_TrassierungBahn Get(Data_Base dataBase,Data_Alignment alignment,Data_StationingLine stationingLine,int ueberhoehungNr,Location ueberhoehungFile,Boolean ueberhoehungIsIntern,Boolean createSchotter,Boolean createSchwellen,Boolean createSchienen)
{
	var dataBase_instance = (dataBase != null? dataBase.instance: IntPtr.Zero);
	var alignment_instance = (alignment != null? alignment.instance: IntPtr.Zero);
	var stationingLine_instance = (stationingLine != null? stationingLine.instance: IntPtr.Zero);
	var ueberhoehungFile_instance = ueberhoehungFile.instance;
	var _retval = Djinee.Data_TrassierungBahn_Factory_Get_Data_Base_Data_Alignment_Data_StationingLine_Int32_Location_bool_bool_bool_bool(dataBase_instance,alignment_instance,stationingLine_instance,ueberhoehungNr,ueberhoehungFile_instance,ueberhoehungIsIntern,createSchotter,createSchwellen,createSchienen);
	Data_TrassierungBahn _retvalmanaged = null;
	if (IntPtr.Zero != _retval)
	{
		bool needsFree = false;
		// The factory yields the managed wrapper; when needsFree is set, the handle returned from
		// native code is released here.
		_retvalmanaged = Data_TrassierungBahn.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_TrassierungBahn_Release(_retval);
		}
	}

	// Holds each passed wrapper reachable until after the native call, so its finalizer cannot
	// release a handle that the call received.
	if(dataBase!=null)
		GC.KeepAlive(dataBase);
	if(alignment!=null)
		GC.KeepAlive(alignment);
	if(stationingLine!=null)
		GC.KeepAlive(stationingLine);
	GC.KeepAlive(ueberhoehungFile);

	return _retvalmanaged;
}
internal override Data_TrassierungBahn CreateManaged(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	var ClassReference = new Data_TrassierungBahn(native);
	return ClassReference;
}
}
/// <summary>
/// The out array is created before the call, so it is assigned whatever the import returns. Check
/// the bool before relying on its contents.
/// </summary>
public static bool TryImport(out Array_Data_TrassierungBahn aimData,Location csvFile)
{
	aimData = Array_Data_TrassierungBahn.Factory.Get();
	var aimData_instance = aimData.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_TrassierungBahn_TryImport_Array_Data_TrassierungBahn_Location(ref aimData_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(aimData);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
/// <summary>
/// data and csvFile must be non-null. The native success flag is returned unchanged.
/// </summary>
public static bool TryExport(Array_Data_TrassierungBahn data,Location csvFile)
{
	var data_instance = data.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_TrassierungBahn_TryExport_Array_Data_TrassierungBahn_Location(data_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(data);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
public int GetUeberhoehungsNummer()
{
	var _retval = Djinee.Data_TrassierungBahn_GetUeberhoehungsNummer(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Returns a new Location on each call, or null when the native handle is zero.
/// </summary>
public Location GetUeberhoehungsDatei()
{
	IntPtr _retval = Djinee.Data_TrassierungBahn_GetUeberhoehungsDatei(instance);
	Location _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		_retvalmanaged = new Location(_retval);
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Boolean GetUeberhoehungIsIntern()
{
	var _retval = Djinee.Data_TrassierungBahn_GetUeberhoehungIsIntern(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Boolean GetCreateSchotter()
{
	var _retval = Djinee.Data_TrassierungBahn_GetCreateSchotter(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// The getters list Schienen before Schwellen, the reverse of the factory's parameter order; each
/// one still reads its own native field.
/// </summary>
public Boolean GetCreateSchienen()
{
	var _retval = Djinee.Data_TrassierungBahn_GetCreateSchienen(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Boolean GetCreateSchwellen()
{
	var _retval = Djinee.Data_TrassierungBahn_GetCreateSchwellen(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Zero gives null. Otherwise Data_Base's factory supplies the wrapper, and needsFree decides
/// whether this handle is released.
/// </summary>
public Data_Base GetBase()
{
	IntPtr _retval = Djinee.Data_TrassierungBahn_GetBase(instance);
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

public Data_StationingLine GetStationingLine()
{
	IntPtr _retval = Djinee.Data_TrassierungBahn_GetStationingLine(instance);
	Data_StationingLine _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_StationingLine.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_StationingLine_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Resolved through Data_Alignment's factory in the same way that Data_Alignment's own factory Get
/// handles its result.
/// </summary>
public Data_Alignment GetAlignment()
{
	IntPtr _retval = Djinee.Data_TrassierungBahn_GetAlignment(instance);
	Data_Alignment _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_Alignment.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_Alignment_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}


/// <summary>
/// The handle passed to every native getter; it is zero after the finalizer has released it.
/// </summary>
internal IntPtr instance = IntPtr.Zero;
/// <summary>
/// Lazily creates a single factory, with a re-check under the write lock so that racing first calls
/// do not create two.
/// </summary>
public static Data_TrassierungBahnFactory Factory
{
	get
	{
		Data_TrassierungBahnFactory tmp = factoryInstance;
		if (tmp == null)
		{
			locker.EnterWriteLock();
			if (factoryInstance == null)
			{
				factoryInstance = new Data_TrassierungBahnFactory();
			}
			tmp = factoryInstance;
			locker.ExitWriteLock();
		}
		return tmp;
	}
}
static Data_TrassierungBahnFactory factoryInstance = null;
static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
}
}
