using System;
using System.Threading;
namespace BradaTo.SDK
{
/// \class GeoPkgFile GeoPkgFile.hpp
/// \nosubgrouping
///<summary>This class manages a Geometry Package (GeoPackage) file. Currently only shape geometries are supported, which acts as a replacement of Shape Meshes.</summary>
public class GeoPkgFile
{
	
	///<summary>Get the total number of shape geometry tables in the database.</summary>
	public int GetNumTables()
	{
		int vResult = Djinee.GeoPkgFile_GetNumTables(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Get the shape geometry table for the specified index</summary>
	public GeoPkgTable GetTableAt(int tableIndex)
	{
		// A zero pointer maps to null, for example when tableIndex is outside 0 to
		// GetNumTables()-1.
		IntPtr ptr = Djinee.GeoPkgFile_GetTableAt_IndexT(instance, tableIndex);
		GeoPkgTable geoPkgTable_Release;
		if(IntPtr.Zero == ptr)
		{
			geoPkgTable_Release = null;
		}
		else
		{
			bool found;
			geoPkgTable_Release = GeoPkgTable.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.GeoPkgTable_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return geoPkgTable_Release;
	}
	
	///<summary>Get the shape geometry table with the specified name (or null if not found).</summary>
	public GeoPkgTable TryGetTable(UString tableName)
	{
		// tableName must not be null, because its handle is read directly.
		IntPtr ptr = tableName.instance;
		IntPtr ptr_1 = Djinee.GeoPkgFile_TryGetTable_UString(instance, ptr);
		GeoPkgTable geoPkgTable_Release;
		if(IntPtr.Zero == ptr_1)
		{
			geoPkgTable_Release = null;
		}
		else
		{
			bool found;
			geoPkgTable_Release = GeoPkgTable.Factory.Get(out found, ptr_1);
			if(found)
			{
				Djinee.GeoPkgTable_Release(ptr_1);
			}
		}
		GC.KeepAlive(this);
		// Keeps the name alive until the native lookup that reads its handle has finished.
		GC.KeepAlive(tableName);
		return geoPkgTable_Release;
	}
	public static GeoPkgFileFactory Factory
	{
		get
		{
			// Same lazy, lock-guarded singleton as the other wrappers in this library.
			GeoPkgFileFactory result = factoryInstance;
			if(null == result)
			{
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new GeoPkgFileFactory();
				}
				result = factoryInstance;
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class GeoPkgFileFactory : DjineeFactory<GeoPkgFile>
	{
		///Tries to create a GeoPkgFile. On failure (e.g. if there is no such file) ILog.HasErrors() will be true.
		public GeoPkgFile TryGet(Location fileLocation)
		{
			IntPtr ptr = fileLocation.instance;
			// Returns zero on failure, which maps to null. Callers should check the log for the
			// cause.
			IntPtr ptr_1 = Djinee.GeoPkgFile_Factory_TryGet_Location(ptr);
			GeoPkgFile geoPkgFile_Release;
			if(IntPtr.Zero == ptr_1)
			{
				geoPkgFile_Release = null;
			}
			else
			{
				bool found;
				geoPkgFile_Release = GeoPkgFile.Factory.Get(out found, ptr_1);
				if(found)
				{
					// Only a newly created wrapper drops the extra native reference, so shared
					// wrappers are not over-released.
					Djinee.GeoPkgFile_Release(ptr_1);
				}
			}
			// Keeps the location alive until the native open that reads its handle has returned.
			GC.KeepAlive(fileLocation);
			return geoPkgFile_Release;
		}
		internal override GeoPkgFile CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new GeoPkgFile(native);
		}
	}
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal GeoPkgFile(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~GeoPkgFile()
	{
		if(IntPtr.Zero != instance)
		{
			Djinee.GeoPkgFile_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static GeoPkgFileFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
