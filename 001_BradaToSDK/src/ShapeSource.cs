using System;
using System.Threading;
namespace BradaTo.SDK
{
/// \class ShapeSource ShapeSource.hpp
/// \nosubgrouping
///<summary>This object holds zero or multiple shape objects</summary>
public class ShapeSource
{
	
	///<summary>Get the location of the shape mesh.</summary>
	public Location GetLocation()
	{
		IntPtr ptr = Djinee.ShapeSource_GetLocation(instance);
		// A missing location maps to null.
		Location location_1 = (IntPtr.Zero != ptr) ? new Location(ptr) : null;
		GC.KeepAlive(this);
		return location_1;
	}
	
	///<summary>Count the number of objects</summary>
	public int GetNumObjects()
	{
		int vResult = Djinee.ShapeSource_GetNumObjects(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Get the bounding box of the shape database indexed objects</summary>
	public bool TryGetObjectBoundingBox(out BBox2D aimBBox, int shapeObjectIndex)
	{
		// The out box is always allocated, even when the lookup fails, so callers must check the
		// returned bool.
		aimBBox = BBox2D.Factory.Get();
		IntPtr ptr_1 = aimBBox.instance;
		// The pointer is passed by reference, but a changed value is not written back into
		// aimBBox.
		bool vResult = Djinee.ShapeSource_TryGetObjectBoundingBox_BBox2D_IndexT(instance, ref ptr_1, shapeObjectIndex);
		GC.KeepAlive(this);
		GC.KeepAlive(aimBBox);
		return vResult;
	}
	
	///<summary>Load an object including its geometry form the spatial database.</summary>
	public ShapeObject LoadObject(int shapeObjectIndex)
	{
		// shapeObjectIndex is expected to be in the range 0 to GetNumObjects()-1; a zero result
		// yields null.
		IntPtr ptr = Djinee.ShapeSource_LoadObject_IndexT(instance, shapeObjectIndex);
		ShapeObject shapeObject_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeObject_Release = null;
		}
		else
		{
			bool found;
			// The factory may reuse an existing wrapper. The extra native reference is released
			// only when a new wrapper takes ownership, keeping the count balanced.
			shapeObject_Release = ShapeObject.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ShapeObject_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return shapeObject_Release;
	}
	
	///<summary>Get the shape database object (if available)</summary>
	public ShapeDB TryGetShapeDB()
	{
		// Null when no shape database is available for this source.
		IntPtr ptr = Djinee.ShapeSource_TryGetShapeDB(instance);
		ShapeDB shapeDB_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeDB_Release = null;
		}
		else
		{
			bool found;
			shapeDB_Release = ShapeDB.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ShapeDB_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return shapeDB_Release;
	}
	
	///<summary>Get the bounding box.</summary>
	public BBox2D GetBBox()
	{
		IntPtr ptr = Djinee.ShapeSource_GetBBox(instance);
		BBox2D bBox2D_1 = (IntPtr.Zero != ptr) ? new BBox2D(ptr) : null;
		GC.KeepAlive(this);
		return bBox2D_1;
	}
	
	///<summary>Is the object of type ShapeSource</summary>
	public bool IsType_ShapeSource()
	{
		bool vResult = Djinee.ShapeSource_IsType_ShapeSource(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a ShapeSource to a ShapeSource (see also IsType_ShapeSource)</summary>
	public ShapeSource AsType_ShapeSource()
	{
		// Casting to its own type goes through the native side and the shared factory, so it may
		// return the same wrapper instance.
		IntPtr ptr = Djinee.ShapeSource_AsType_ShapeSource(instance);
		ShapeSource shapeSource_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeSource_Release = null;
		}
		else
		{
			bool found;
			shapeSource_Release = Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ShapeSource_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return shapeSource_Release;
	}
	
	///<summary>Is the object of type GeoPkgTable</summary>
	public bool IsType_GeoPkgTable()
	{
		bool vResult = Djinee.ShapeSource_IsType_GeoPkgTable(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a ShapeSource to a GeoPkgTable (see also IsType_GeoPkgTable)</summary>
	public GeoPkgTable AsType_GeoPkgTable()
	{
		// Returns null when the source is not a GeoPkgTable; check IsType_GeoPkgTable first to
		// tell that case apart.
		IntPtr ptr = Djinee.ShapeSource_AsType_GeoPkgTable(instance);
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
	
	///<summary>Is the object of type ShapeFile</summary>
	public bool IsType_ShapeFile()
	{
		bool vResult = Djinee.ShapeSource_IsType_ShapeFile(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a ShapeSource to a ShapeFile (see also IsType_ShapeFile)</summary>
	public ShapeFile AsType_ShapeFile()
	{
		// Returns null when the source is not a ShapeFile.
		IntPtr ptr = Djinee.ShapeSource_AsType_ShapeFile(instance);
		ShapeFile shapeFile_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeFile_Release = null;
		}
		else
		{
			bool found;
			shapeFile_Release = ShapeFile.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ShapeFile_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return shapeFile_Release;
	}
	public static ShapeSourceFactory Factory
	{
		get
		{
			// Double-checked lazy creation under a write lock, so only one factory instance ever
			// exists.
			ShapeSourceFactory result = factoryInstance;
			if(null == result)
			{
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new ShapeSourceFactory();
				}
				result = factoryInstance;
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class ShapeSourceFactory : DjineeFactory<ShapeSource>
	{
		internal override ShapeSource CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new ShapeSource(native);
		}
	}
	/// <summary>
	/// Zero means released or unset; the finalizer tests for it before releasing.
	/// </summary>
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal ShapeSource(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~ShapeSource()
	{
		// Releases the native reference held by this wrapper, at most once.
		if(IntPtr.Zero != instance)
		{
			Djinee.ShapeSource_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static ShapeSourceFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
