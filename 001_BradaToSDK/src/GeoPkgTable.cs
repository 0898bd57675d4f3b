using System;
using System.Threading;
namespace BradaTo.SDK
{
/// \class GeoPkgTable GeoPkgTable.hpp
/// \nosubgrouping
///<summary>This object holds one or multiple geometry records</summary>
public class GeoPkgTable
{
	
	///<summary>Get a human readable identifier (name) of the source</summary>
	public UString GetName()
	{
		// The native call may return no name; a zero pointer maps to null rather than an empty
		// string.
		IntPtr ptr = Djinee.GeoPkgTable_GetName(instance);
		UString str_1 = (IntPtr.Zero != ptr) ? new UString(ptr) : null;
		// Keeps this wrapper reachable until the native call returns, so the finalizer cannot
		// release the handle mid-call.
		GC.KeepAlive(this);
		return str_1;
	}
	
	///<summary>Get the coordinate reference system.</summary>
	public int GetSrsId()
	{
		int vResult = Djinee.GeoPkgTable_GetSrsId(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Invalidate the cached result.</summary>
	public void InvalidateResultCache()
	{
		Djinee.GeoPkgTable_InvalidateResultCache(instance);
		GC.KeepAlive(this);
	}
	
	///<summary>Get the location of the geometry package.</summary>
	public Location GetLocation()
	{
		IntPtr ptr = Djinee.GeoPkgTable_GetLocation(instance);
		Location location_1 = (IntPtr.Zero != ptr) ? new Location(ptr) : null;
		GC.KeepAlive(this);
		return location_1;
	}
	
	///<summary>Count the number of objects</summary>
	public int GetNumObjects()
	{
		int vResult = Djinee.GeoPkgTable_GetNumObjects(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Get the bounding box of the shape database indexed objects</summary>
	public bool TryGetObjectBoundingBox(out BBox2D aimBBox, int shapeObjectIndex)
	{
		// A fresh box is created before the call so the native side has a target to fill; it is
		// handed out even when the call returns false.
		aimBBox = BBox2D.Factory.Get();
		IntPtr ptr_1 = aimBBox.instance;
		// The handle is passed by reference, and a replaced pointer is not copied back into
		// aimBBox.
		bool vResult = Djinee.GeoPkgTable_TryGetObjectBoundingBox_BBox2D_IndexT(instance, ref ptr_1, shapeObjectIndex);
		GC.KeepAlive(this);
		GC.KeepAlive(aimBBox);
		return vResult;
	}
	
	///<summary>Load an object including its geometry form the spatial database.</summary>
	public ShapeObject LoadObject(int shapeObjectIndex)
	{
		// A zero pointer means no object at that index and yields null.
		IntPtr ptr = Djinee.GeoPkgTable_LoadObject_IndexT(instance, shapeObjectIndex);
		ShapeObject shapeObject_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeObject_Release = null;
		}
		else
		{
			bool found;
			// The factory may hand back an existing wrapper for the same native pointer. Only a
			// newly created wrapper gets the extra Release here, so each wrapper holds exactly one
			// native reference.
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
		IntPtr ptr = Djinee.GeoPkgTable_TryGetShapeDB(instance);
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
		IntPtr ptr = Djinee.GeoPkgTable_GetBBox(instance);
		BBox2D bBox2D_1 = (IntPtr.Zero != ptr) ? new BBox2D(ptr) : null;
		GC.KeepAlive(this);
		return bBox2D_1;
	}
	
	///<summary>Is the object of type ShapeSource</summary>
	public bool IsType_ShapeSource()
	{
		bool vResult = Djinee.GeoPkgTable_IsType_ShapeSource(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a GeoPkgTable to a ShapeSource (see also IsType_ShapeSource)</summary>
	public ShapeSource AsType_ShapeSource()
	{
		IntPtr ptr = Djinee.GeoPkgTable_AsType_ShapeSource(instance);
		ShapeSource shapeSource_Release;
		if(IntPtr.Zero == ptr)
		{
			shapeSource_Release = null;
		}
		else
		{
			bool found;
			shapeSource_Release = ShapeSource.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ShapeSource_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return shapeSource_Release;
	}
	public static GeoPkgTableFactory Factory
	{
		get
		{
			// Double-checked creation: the unlocked read is the fast path, and the second check
			// under the write lock stops two threads from each creating a factory.
			GeoPkgTableFactory result = factoryInstance;
			if(null == result)
			{
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new GeoPkgTableFactory();
				}
				result = factoryInstance;
				// If the constructor throws, the lock is never exited, since no try/finally
				// surrounds it.
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class GeoPkgTableFactory : DjineeFactory<GeoPkgTable>
	{
		internal override GeoPkgTable CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new GeoPkgTable(native);
		}
	}
	/// <summary>
	/// Zero marks a handle that has been released or never set, so the finalizer releases it at
	/// most once.
	/// </summary>
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal GeoPkgTable(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~GeoPkgTable()
	{
		// Releases the native reference owned by this wrapper.
		if(IntPtr.Zero != instance)
		{
			Djinee.GeoPkgTable_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static GeoPkgTableFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
