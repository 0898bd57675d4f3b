/*
 * Wraps a native Data_StationingLine that carries only a name. The nested factory builds one from
 * a UString, GetName reads it back, and the finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK{
public class Data_StationingLine
{
internal Data_StationingLine(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	instance = native;
}
~Data_StationingLine()
{
	if(IntPtr.Zero != instance)
	{
		Djinee.Data_StationingLine_Release(instance);
		instance = IntPtr.Zero;
	}
}

public class Data_StationingLineFactory: DjineeFactory<Data_StationingLine>
{
/// <summary>
/// name must be non-null. A zero native result gives null, and needsFree decides whether the
/// returned handle is released here.
/// </summary>
public Data_StationingLine Get(UString name)
{
	var name_instance = name.instance;
	var _retval = Djinee.Data_StationingLine_Factory_Get_UString(name_instance);
	Data_StationingLine _retvalmanaged = null;
	if (IntPtr.Zero != _retval)
	{
		bool needsFree = false;
		_retvalmanaged = Data_StationingLine.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_StationingLine_Release(_retval);
		}
	}

	GC.KeepAlive(name);

	return _retvalmanaged;
}
/// <summary>
/// Wraps the handle in a new object after asserting that it is non-zero.
/// </summary>
internal override Data_StationingLine CreateManaged(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	var ClassReference = new Data_StationingLine(native);
	return ClassReference;
}
}

/// <summary>
/// Returns a fresh UString over the native name handle, or null for a zero handle.
/// </summary>
public UString GetName()
{
	IntPtr _retval = Djinee.Data_StationingLine_GetName(instance);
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
/// Created once under the write lock, then read without the lock.
/// </summary>
public static Data_StationingLineFactory Factory
{
	get
	{
		Data_StationingLineFactory tmp = factoryInstance;
		if (tmp == null)
		{
			locker.EnterWriteLock();
			if (factoryInstance == null)
			{
				factoryInstance = new Data_StationingLineFactory();
			}
			tmp = factoryInstance;
			locker.ExitWriteLock();
		}
		return tmp;
	}
}
static Data_StationingLineFactory factoryInstance = null;
static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
}
}
