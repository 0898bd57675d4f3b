/*
 * Wraps a native Data_OLA_Mast record. The nested factory builds one from six optional object
 * references, a MastType, three strings and an install height. TryImport and TryExport move arrays
 * of masts through a CSV location, and the getters read the fields back. Object results are
 * resolved through the factories of their own types under the needsFree release rule, while string
 * results are wrapped directly. The MastType enum crosses the native boundary as an int in both
 * directions.
 */
using System;

namespace BradaTo.SDK{
public class Data_OLA_Mast
{
/// <summary>
/// Requires a non-zero native handle, which the wrapper then holds until finalization.
/// </summary>
internal Data_OLA_Mast(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	instance = native;
}
/// <summary>
/// Releases the handle once and then clears it, so a later pass over this finalizer does nothing.
/// </summary>
~Data_OLA_Mast()
{
	if(IntPtr.Zero != instance)
	{
		Djinee.Data_OLA_Mast_Release(instance);
		instance = IntPtr.Zero;
	}
}

public class Data_OLA_MastFactory: DjineeFactory<Data_OLA_Mast>
{
/// <summary>
/// The six object arguments may be null and are then sent as zero handles. mastModel, mastFront and
/// mastDrawing must be non-null, or reading their instance field throws.
/// </summary>
public Data_OLA_Mast Get(Data_Base dataBase,Data_Base_Object baseObject,Data_PO_SiteDefinition site,Data_PO_HeightDefinition height,Data_Reference belongTo,Data_ScaleRotate scaleRotate,MastType mastType,UString mastModel,UString mastFront,UString mastDrawing,Double mastInstallHeight)
{
	var dataBase_instance = (dataBase != null? dataBase.instance: IntPtr.Zero);
	var baseObject_instance = (baseObject != null? baseObject.instance: IntPtr.Zero);
	var site_instance = (site != null? site.instance: IntPtr.Zero);
	var height_instance = (height != null? height.instance: IntPtr.Zero);
	var belongTo_instance = (belongTo != null? belongTo.instance: IntPtr.Zero);
	var scaleRotate_instance = (scaleRotate != null? scaleRotate.instance: IntPtr.Zero);
	// The enum is sent as its underlying int because the native entry point takes a raw number;
	// GetMastType casts it back.
	var mastType_c = (int) mastType;
	var mastModel_instance = mastModel.instance;
	var mastFront_instance = mastFront.instance;
	var mastDrawing_instance = mastDrawing.instance;
	var _retval = Djinee.Data_OLA_Mast_Factory_Get_Data_Base_Data_Base_Object_Data_PO_SiteDefinition_Data_PO_HeightDefinition_Data_Reference_Data_ScaleRotate_MastType_UString_UString_UString_Float64(dataBase_instance,baseObject_instance,site_instance,height_instance,belongTo_instance,scaleRotate_instance,mastType_c,mastModel_instance,mastFront_instance,mastDrawing_instance,mastInstallHeight);
	Data_OLA_Mast _retvalmanaged = null;
	if (IntPtr.Zero != _retval)
	{
		bool needsFree = false;
		// The factory returns the managed wrapper; if needsFree is set, the handle returned from
		// native code is released here.
		_retvalmanaged = Data_OLA_Mast.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_OLA_Mast_Release(_retval);
		}
	}

	// The null guards mirror the zero-handle substitution above. Reachable arguments stay alive
	// until after the native call has finished with their handles.
	if(dataBase!=null)
		GC.KeepAlive(dataBase);
	if(baseObject!=null)
		GC.KeepAlive(baseObject);
	if(site!=null)
		GC.KeepAlive(site);
	if(height!=null)
		GC.KeepAlive(height);
	if(belongTo!=null)
		GC.KeepAlive(belongTo);
	if(scaleRotate!=null)
		GC.KeepAlive(scaleRotate);
	GC.KeepAlive(mastModel);
	GC.KeepAlive(mastFront);
	GC.KeepAlive(mastDrawing);

	return _retvalmanaged;
}
internal override Data_OLA_Mast CreateManaged(IntPtr native)
{
	ILog.Assert(IntPtr.Zero != native);
	var ClassReference = new Data_OLA_Mast(native);
	return ClassReference;
}
}
/// <summary>
/// The caller always gets back the array that the factory created before the call. The returned
/// bool alone tells whether the CSV import succeeded.
/// </summary>
public static bool TryImport(out Array_Data_OLA_Mast aimMasts,Location csvFile)
{
	aimMasts = Array_Data_OLA_Mast.Factory.Get();
	var aimMasts_instance = aimMasts.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_OLA_Mast_TryImport_Array_Data_OLA_Mast_Location(ref aimMasts_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(aimMasts);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
/// <summary>
/// masts and csvFile are dereferenced directly and must be non-null; the result is the native
/// success flag.
/// </summary>
public static bool TryExport(Array_Data_OLA_Mast masts,Location csvFile)
{
	var masts_instance = masts.instance;
	var csvFile_instance = csvFile.instance;
	var _retval = Djinee.Data_OLA_Mast_TryExport_Array_Data_OLA_Mast_Location(masts_instance,csvFile_instance);
	bool _retvalmanaged = _retval;
	GC.KeepAlive(masts);
	GC.KeepAlive(csvFile);
	return _retvalmanaged;
}
/// <summary>
/// An enum cast does not check its range, so a native value with no named MastType member still
/// comes back as that number.
/// </summary>
public MastType GetMastType()
{
	var _retval = Djinee.Data_OLA_Mast_GetMastType(instance);
	var _retvalmanaged = (MastType) _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Each call creates a fresh UString over the returned handle; a zero handle gives null.
/// </summary>
public UString GetMastModel()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetMastModel(instance);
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

public UString GetMastFront()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetMastFront(instance);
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

public UString GetMastDrawing()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetMastDrawing(instance);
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

public Double GetMastInstallHeight()
{
	var _retval = Djinee.Data_OLA_Mast_GetMastInstallHeight(instance);
	var _retvalmanaged = _retval;

	GC.KeepAlive(this);
	return _retvalmanaged;
}

/// <summary>
/// Zero gives null. Otherwise Data_Base's factory produces the wrapper, and needsFree decides
/// whether this handle is released here.
/// </summary>
public Data_Base GetBase()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetBase(instance);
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

/// <summary>
/// The remaining object getters repeat this pattern, each using the factory and release function of
/// its own type.
/// </summary>
public Data_Base_Object GetBaseObject()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetBaseObject(instance);
	Data_Base_Object _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_Base_Object.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_Base_Object_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Data_PO_SiteDefinition GetSiteDefinition()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetSiteDefinition(instance);
	Data_PO_SiteDefinition _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_PO_SiteDefinition.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_PO_SiteDefinition_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Data_PO_HeightDefinition GetHeightDefinition()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetHeightDefinition(instance);
	Data_PO_HeightDefinition _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_PO_HeightDefinition.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_PO_HeightDefinition_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}

public Data_Reference GetReference()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetReference(instance);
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

public Data_ScaleRotate GetScaleRotate()
{
	IntPtr _retval = Djinee.Data_OLA_Mast_GetScaleRotate(instance);
	Data_ScaleRotate _retvalmanaged;
	if (IntPtr.Zero == _retval)
	{
		_retvalmanaged = null;
	}
	else
	{
		bool needsFree = false;
		_retvalmanaged = Data_ScaleRotate.Factory.Get(out needsFree, _retval);
		if (needsFree)
		{
			Djinee.Data_ScaleRotate_Release(_retval);
		}
	}

	GC.KeepAlive(this);
	return _retvalmanaged;
}


/// <summary>
/// The handle owned by this wrapper and passed to every native getter; the finalizer sets it back
/// to zero.
/// </summary>
internal IntPtr instance = IntPtr.Zero;
/// <summary>
/// Creates the factory lazily under the write lock, with a second check; once it exists, it is read
/// without locking.
/// </summary>
public static Data_OLA_MastFactory Factory
{
	get
	{
		Data_OLA_MastFactory tmp = factoryInstance;
		if (tmp == null)
		{
			locker.EnterWriteLock();
			if (factoryInstance == null)
			{
				factoryInstance = new Data_OLA_MastFactory();
			}
			tmp = factoryInstance;
			locker.ExitWriteLock();
		}
		return tmp;
	}
}
/// <summary>
/// Static, so the lazily built factory and its lock are shared by all Data_OLA_Mast objects.
/// </summary>
static Data_OLA_MastFactory factoryInstance = null;
static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
}
}
