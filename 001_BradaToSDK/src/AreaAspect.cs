using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace BradaTo.SDK
{
/// \class AreaAspect AreaAspect.hpp
/// \nosubgrouping
///<summary>This is a base class for any component with area (2D) capabilities.</summary>
public class AreaAspect
{
	
	///<summary>Electively returns the entity's 2D area as a horizontal polygon.</summary>
	public bool TryGetArea(out PolyMesh2D aimMesh)
	{
		// A new mesh is always returned through aimMesh, even when the entity has no area and the
		// call returns false.
		aimMesh = PolyMesh2D.Factory.Get();
		IntPtr ptr = aimMesh.instance;
		// The mesh handle goes by reference, and a replaced pointer is not copied back.
		bool vResult = Djinee.AreaAspect_TryGetArea_PolyMesh2D(instance, ref ptr);
		GC.KeepAlive(this);
		GC.KeepAlive(aimMesh);
		return vResult;
	}
	
	///<summary>Get the Object ID.</summary>
	public ObjectID GetObjectID()
	{
		IntPtr ptr = Djinee.AreaAspect_GetObjectID(instance);
		// A zero pointer maps to null rather than an empty id.
		ObjectID objectID_1 = (IntPtr.Zero != ptr) ? new ObjectID(ptr) : null;
		GC.KeepAlive(this);
		return objectID_1;
	}
	
	///<summary>Get the object identifier.</summary>
	public Guid GetGuid()
	{
		IntPtr ptr = Djinee.AreaAspect_GetGuid(instance);
		// This Guid is the library wrapper, so a missing id comes back as null.
		Guid guid_1 = (IntPtr.Zero != ptr) ? new Guid(ptr) : null;
		GC.KeepAlive(this);
		return guid_1;
	}
	
	///<summary>Is the object of type CompProperties</summary>
	public bool IsType_CompProperties()
	{
		bool vResult = Djinee.AreaAspect_IsType_CompProperties(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a CompProperties (see also IsType_CompProperties)</summary>
	public CompProperties AsType_CompProperties()
	{
		// Every AsType_ cast returns null when the native object is not of that type. Use the
		// matching IsType_ check to tell that apart from failure.
		IntPtr ptr = Djinee.AreaAspect_AsType_CompProperties(instance);
		CompProperties compProperties_Release;
		if(IntPtr.Zero == ptr)
		{
			compProperties_Release = null;
		}
		else
		{
			bool found;
			// The factory can return a wrapper that already exists for this pointer; the Release
			// runs only for a new wrapper so its reference count stays balanced.
			compProperties_Release = CompProperties.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.CompProperties_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return compProperties_Release;
	}
	
	///<summary>Is the object of type DomainObject</summary>
	public bool IsType_DomainObject()
	{
		bool vResult = Djinee.AreaAspect_IsType_DomainObject(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a DomainObject (see also IsType_DomainObject)</summary>
	public DomainObject AsType_DomainObject()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_DomainObject(instance);
		DomainObject domainObject_Release;
		if(IntPtr.Zero == ptr)
		{
			domainObject_Release = null;
		}
		else
		{
			bool found;
			domainObject_Release = DomainObject.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.DomainObject_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return domainObject_Release;
	}
	
	///<summary>Is the object of type CompUpdatable</summary>
	public bool IsType_CompUpdatable()
	{
		bool vResult = Djinee.AreaAspect_IsType_CompUpdatable(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a CompUpdatable (see also IsType_CompUpdatable)</summary>
	public CompUpdatable AsType_CompUpdatable()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_CompUpdatable(instance);
		CompUpdatable compUpdatable_Release;
		if(IntPtr.Zero == ptr)
		{
			compUpdatable_Release = null;
		}
		else
		{
			bool found;
			compUpdatable_Release = CompUpdatable.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.CompUpdatable_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return compUpdatable_Release;
	}
	
	///<summary>Is the object of type AreaAspect</summary>
	public bool IsType_AreaAspect()
	{
		bool vResult = Djinee.AreaAspect_IsType_AreaAspect(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a AreaAspect (see also IsType_AreaAspect)</summary>
	public AreaAspect AsType_AreaAspect()
	{
		// Even a cast to the same type returns a wrapper from the shared factory map, which may be
		// an existing instance.
		IntPtr ptr = Djinee.AreaAspect_AsType_AreaAspect(instance);
		AreaAspect areaAspect_Release;
		if(IntPtr.Zero == ptr)
		{
			areaAspect_Release = null;
		}
		else
		{
			bool found;
			areaAspect_Release = Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.AreaAspect_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return areaAspect_Release;
	}
	
	///<summary>Is the object of type MaterialAspect</summary>
	public bool IsType_MaterialAspect()
	{
		bool vResult = Djinee.AreaAspect_IsType_MaterialAspect(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a MaterialAspect (see also IsType_MaterialAspect)</summary>
	public MaterialAspect AsType_MaterialAspect()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_MaterialAspect(instance);
		MaterialAspect materialAspect_Release;
		if(IntPtr.Zero == ptr)
		{
			materialAspect_Release = null;
		}
		else
		{
			bool found;
			materialAspect_Release = MaterialAspect.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.MaterialAspect_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return materialAspect_Release;
	}
	
	///<summary>Is the object of type SurfaceAspect</summary>
	public bool IsType_SurfaceAspect()
	{
		bool vResult = Djinee.AreaAspect_IsType_SurfaceAspect(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a SurfaceAspect (see also IsType_SurfaceAspect)</summary>
	public SurfaceAspect AsType_SurfaceAspect()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_SurfaceAspect(instance);
		SurfaceAspect surfaceAspect_Release;
		if(IntPtr.Zero == ptr)
		{
			surfaceAspect_Release = null;
		}
		else
		{
			bool found;
			surfaceAspect_Release = SurfaceAspect.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.SurfaceAspect_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return surfaceAspect_Release;
	}
	
	///<summary>Is the object of type VolumeAspect</summary>
	public bool IsType_VolumeAspect()
	{
		bool vResult = Djinee.AreaAspect_IsType_VolumeAspect(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a VolumeAspect (see also IsType_VolumeAspect)</summary>
	public VolumeAspect AsType_VolumeAspect()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_VolumeAspect(instance);
		VolumeAspect volumeAspect_Release;
		if(IntPtr.Zero == ptr)
		{
			volumeAspect_Release = null;
		}
		else
		{
			bool found;
			volumeAspect_Release = VolumeAspect.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.VolumeAspect_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return volumeAspect_Release;
	}
	
	///<summary>Is the object of type ExternalObject</summary>
	public bool IsType_ExternalObject()
	{
		bool vResult = Djinee.AreaAspect_IsType_ExternalObject(instance);
		GC.KeepAlive(this);
		return vResult;
	}
	
	///<summary>Cast a AreaAspect to a ExternalObject (see also IsType_ExternalObject)</summary>
	public ExternalObject AsType_ExternalObject()
	{
		IntPtr ptr = Djinee.AreaAspect_AsType_ExternalObject(instance);
		ExternalObject externalObject_Release;
		if(IntPtr.Zero == ptr)
		{
			externalObject_Release = null;
		}
		else
		{
			bool found;
			// The reference is released only when a new wrapper takes ownership of the pointer.
			externalObject_Release = ExternalObject.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.ExternalObject_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return externalObject_Release;
	}
	public static AreaAspectFactory Factory
	{
		get
		{
			// The unlocked fast-path read skips locking once the factory exists.
			AreaAspectFactory result = factoryInstance;
			if(null == result)
			{
				// The second check under the write lock stops racing threads from creating two
				// factories.
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new AreaAspectFactory();
				}
				result = factoryInstance;
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class AreaAspectFactory : DjineeFactory<AreaAspect>
	{
		internal override AreaAspect CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new AreaAspect(native);
		}
	}
	/// <summary>
	/// Zero marks a released or unset handle; it is set once by the constructor and cleared only by
	/// the finalizer.
	/// </summary>
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal AreaAspect(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~AreaAspect()
	{
		if(IntPtr.Zero != instance)
		{
			// Releases the one native reference this wrapper owns.
			Djinee.AreaAspect_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static AreaAspectFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
