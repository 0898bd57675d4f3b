namespace BradaTo.SDK
{
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------
// Class:  PylonBase
//
// Cxx-declaration:
//  class PylonBase { ... }; // Bewuchs.hpp
//-----------------------------------------------------------------------------
public class PylonBase
{
	/// <summary>
	/// Looks up a point by name. Returns null when the native call returns a zero handle. A null
	/// name throws before any native call, because its handle is read first.
	/// </summary>
	public PylonPoint TryGetPylonPointByName(UString name) // Bewuchs.hpp
	{
		var local_name = name.instance; // define local-instance
		// Only the raw handle crosses into native code, so the wrapper object itself must stay
		// reachable until after this call.
		var returnValue = Djinee.PylonBase_TryGetPylonPointByName_UString(instance, local_name); // resolve and use fully-qualified function name, although there is only one function.
		PylonPoint retVal = null;
		// A zero handle means no match was found, so no wrapper is created and nothing is
		// released.
		if (System.IntPtr.Zero != returnValue)
		{
			// The factory may reuse an existing wrapper for this handle. When it reports
			// found, the reference returned by this call is released right away, so the
			// wrapper's own hold is the only one kept.
			retVal = PylonPoint.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonPoint_Release(returnValue); }
		}
		// Both KeepAlive calls come after the native call. This stops the finalizer of either
		// wrapper from releasing its handle while native code still uses it.
		GC.KeepAlive(this);
		GC.KeepAlive(name);
		return retVal;
	}
	/// <summary>
	/// Same as the name lookup, but keyed by a Guid wrapper. A null Guid throws before any native
	/// call.
	/// </summary>
	public PylonPoint TryGetPylonPointByID(Guid name) // Bewuchs.hpp
	{
		var local_name = name.instance; // define local-instance
		var returnValue = Djinee.PylonBase_TryGetPylonPointByID_Guid(instance, local_name); // resolve and use fully-qualified function name, although there is only one function.
		PylonPoint retVal = null;
		// A zero handle means no point with this ID exists, and null is returned.
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonPoint.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonPoint_Release(returnValue); }
		}
		GC.KeepAlive(this);
		GC.KeepAlive(name);
		return retVal;
	}
	/// <summary>
	/// The array wrapper is created before the call, so the native side fills an existing array.
	/// The caller always gets a non-null array, even when the tower has no points.
	/// </summary>
	public void GetAllPylonPoints(out Array_PylonPoint aimPoints) // Bewuchs.hpp
	{
		aimPoints = Array_PylonPoint.Factory.Get();
		var local_aimPoints = aimPoints.instance; // define local-instance
		// The handle is passed by ref, so the native side may replace it. Only the local copy is
		// updated; the wrapper's own field is not written back here.
		Djinee.PylonBase_GetAllPylonPoints_Array_PylonPoint(instance, ref local_aimPoints); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		// Keeps the array wrapper alive until the native fill has finished.
		GC.KeepAlive(aimPoints);
	}
	public Geometry3D GetGeometry() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonBase_GetGeometry(instance); // resolve and use fully-qualified function name, although there is only one function.
		// The geometry wrapper is built directly, not through a factory. No reference release
		// happens here, and a zero handle gives null.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Geometry3D(returnValue) : (Geometry3D)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public PylonType GetPylonType() // Bewuchs.hpp
	{
		// The native side returns a plain int. The enum cast accepts any value, including ones
		// with no named PylonType member.
		int returnValue = Djinee.PylonBase_GetPylonType(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonType retVal = (PylonType)returnValue;
		GC.KeepAlive(this);
		return retVal;
	}
	public ObjectID GetObjectID() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonBase_GetObjectID(instance); // resolve and use fully-qualified function name, although there is only one function.
		// Same pattern as GetGeometry: a direct wrapper, or null on a zero handle.
		var retVal = (System.IntPtr.Zero != returnValue) ? new ObjectID(returnValue) : (ObjectID)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public Guid GetGuid() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonBase_GetGuid(instance); // resolve and use fully-qualified function name, although there is only one function.
		// Same pattern: a zero handle yields null rather than an empty Guid wrapper.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Guid(returnValue) : (Guid)null;
		GC.KeepAlive(this);
		return retVal;
	}
	/// <summary>
	/// A null exporter is passed to native code as a zero handle rather than throwing. The same
	/// holds for every AddTo method below.
	/// </summary>
	public void AddToXYHTExport(ExportXYHT exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonBase_AddToXYHTExport_ExportXYHT(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		// KeepAlive runs only when an exporter exists. With null there is no wrapper to protect.
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToBewuchsXMLExport(ExportBewuchsXML exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonBase_AddToBewuchsXMLExport_ExportBewuchsXML(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// absolut is forwarded unchanged. Its meaning is decided by the native exporter.
	/// </summary>
	public void AddToOBJExport(ExportOBJ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonBase_AddToOBJExport_ExportOBJ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToXYZExport(ExportXYZ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonBase_AddToXYZExport_ExportXYZ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToShapeExport(ExportShape exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonBase_AddToShapeExport_ExportShape_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// The IsType methods only ask the native side. The matching AsType methods return null when
	/// the conversion yields a zero handle, so callers can skip the check and test for null.
	/// </summary>
	public bool IsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompProperties AsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		CompProperties retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// Same reuse-and-release rule as the point lookups: when the factory counted up, the
			// extra reference from the cast is dropped.
			retVal = CompProperties.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.CompProperties_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public DomainObject AsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
		DomainObject retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = DomainObject.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.DomainObject_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_CompExport() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompExport AsType_CompExport() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
		CompExport retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = CompExport.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.CompExport_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_SimplePylonBase() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public SimplePylonBase AsType_SimplePylonBase() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		SimplePylonBase retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = SimplePylonBase.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.SimplePylonBase_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonBase() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_PylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	/// <summary>
	/// Casting to its own type still goes through the factory, so the result may be a different
	/// wrapper than this one for an equal or different handle.
	/// </summary>
	public PylonBase AsType_PylonBase() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_PylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonBase retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// Factory here is this class's own factory. The release below uses PylonBase_Release
			// to match.
			retVal = Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonBase_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonVariantKorFin() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_PylonVariantKorFin(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonVariantKorFin AsType_PylonVariantKorFin() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_PylonVariantKorFin(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonVariantKorFin retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonVariantKorFin.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonVariantKorFin_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonBaseGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_PylonBaseGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonBaseGeneric AsType_PylonBaseGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_PylonBaseGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonBaseGeneric retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonBaseGeneric.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonBaseGeneric_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonVariantGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_IsType_PylonVariantGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonVariantGeneric AsType_PylonVariantGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonBase_AsType_PylonVariantGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonVariantGeneric retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonVariantGeneric.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonVariantGeneric_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}

	/// <summary>
	/// Builds the managed wrapper for a handle that the factory has not wrapped yet. A zero handle
	/// is rejected by the assert.
	/// </summary>
	public class PylonBaseFactory : DjineeFactory<PylonBase>
	{
		internal override PylonBase CreateManaged(IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new PylonBase(native);
		}
	}
	static PylonBaseFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// The singleton is created lazily. The first read skips the lock once an instance exists.
	/// </summary>
	public static PylonBaseFactory Factory
	{
		get
		{
			var readInstance = factoryInstance;
			if (readInstance == null)
			{
				locker.EnterWriteLock();
				// Checked again under the lock, because another thread may have created the
				// factory between the first read and the lock.
				if (factoryInstance == null)
				{
					factoryInstance = new PylonBaseFactory();
				}
				readInstance = factoryInstance;
				// There is no try/finally. An exception thrown while creating the factory would
				// leave the write lock held.
				locker.ExitWriteLock();
			}
			return readInstance;
		}
	}
	/// <summary>
	/// A zero value marks a wrapper whose native object has already been released.
	/// </summary>
	internal IntPtr instance = System.IntPtr.Zero;
	internal PylonBase(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}
	/// <summary>
	/// The finalizer is the only place this wrapper releases its native reference. Zeroing the
	/// field afterwards keeps the release to once.
	/// </summary>
	~PylonBase()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.PylonBase_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}
}
}
