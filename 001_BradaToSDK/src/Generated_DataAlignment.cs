/*
 * Wraps a native alignment record held by the Djinee layer. The nested factory asks native code to
 * build one from axis and gradient numbers, their files, an intern flag and a station range, and
 * the getters read those values back through the stored handle. Each wrapper holds one handle,
 * which its finalizer releases. Managed arguments are kept alive past each native call, so their
 * own finalizers cannot free handles that the call is still using.
 */
using System;

namespace BradaTo.SDK{
public class Data_Alignment
{
/// <summary>
/// Wrappers are built from an existing native handle; a zero handle trips the assert instead of
/// producing an empty object.
/// </summary>
internal Data_Alignment(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	instance = native;
}
/// <summary>
/// Releases the handle at most once, because zeroing it afterwards makes any later pass do nothing.
/// </summary>
~Data_Alignment()
{
	if(IntPtr.Zero != instance)
	{
		Djinee.Data_Alignment_Release(instance);
		instance = IntPtr.Zero;
	}
}

public class Data_AlignmentFactory: DjineeFactory<Data_Alignment>
{
/// <summary>
/// All four reference arguments are read without a null check, so a null one throws
/// NullReferenceException before native code runs. A zero native result makes the method return
/// null.
/// </summary>
public Data_Alignment Get(int axisNumber,Location axisFile,int gradientNumber,Location gradientFile,bool gradientIsIntern,UString stationStart,UString stationEnd)
{
	var axisFile_instance = axisFile.instance;
	var gradientFile_instance = gradientFile.instance;
	var stationStart_instance = stationStart.instance;
	var stationEnd_instance = stationEnd.instance;
	var _retval = Djinee.Data_Alignment_Factory_Get_Int32_Location_Int32_Location_bool_UString_UString(axisNumber,axisFile_instance,gradientNumber,gradientFile_instance,gradientIsIntern,stationStart_instance,stationEnd_instance);
	Data_Alignment _retvalmanaged = null;
	if (IntPtr.Zero != _retval)
	{
		bool needsFree = false;
		// The shared factory returns the managed wrapper and sets needsFree; when it is set, the
		// returned handle is released here so that it is not leaked.
		_retvalmanaged = Data_Alignment.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_Alignment_Release(_retval);
		}
	}

	GC.KeepAlive(axisFile);
	GC.KeepAlive(gradientFile);
	GC.KeepAlive(stationStart);
	GC.KeepAlive(stationEnd);

	return _retvalmanaged;
}
internal override Data_Alignment CreateManaged(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	var ClassReference = new Data_Alignment(native);
	return ClassReference;
}
}

public int GetAxisNumber()
{
	var _retval = Djinee.Data_Alignment_GetAxisNumber(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Every call wraps the returned handle in a new Location, and a zero handle gives null.
/// </summary>
public Location GetAxisFile()
{
	IntPtr _retval = Djinee.Data_Alignment_GetAxisFile(instance);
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

public int GetGradientNumber()
{
	var _retval = Djinee.Data_Alignment_GetGradientNumber(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Location GetGradientFile()
{
	IntPtr _retval = Djinee.Data_Alignment_GetGradientFile(instance);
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

public Boolean GetGradientIsIntern()
{
	var _retval = Djinee.Data_Alignment_GetGradientIsIntern(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public UString GetStationStart()
{
	IntPtr _retval = Djinee.Data_Alignment_GetStationStart(instance);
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

public UString GetStationEnd()
{
	IntPtr _retval = Djinee.Data_Alignment_GetStationEnd(instance);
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


internal IntPtr instance = IntPtr.Zero;
/// <summary>
/// Creates one factory lazily. The unlocked read is the fast path, and the second check under the
/// write lock stops two racing threads from each creating one.
/// </summary>
public static Data_AlignmentFactory Factory
{
	get
	{
		Data_AlignmentFactory tmp = factoryInstance;
		if (tmp == null)
		{
			locker.EnterWriteLock();
			if (factoryInstance == null)
			{
				factoryInstance = new Data_AlignmentFactory();
			}
			tmp = factoryInstance;
			locker.ExitWriteLock();
		}
		return tmp;
	}
}
static Data_AlignmentFactory factoryInstance = null;
static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
}
}
