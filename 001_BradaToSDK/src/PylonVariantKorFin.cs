namespace BradaTo.SDK
{
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------
// Class:  PylonVariantKorFin
//
// Cxx-declaration:
//  class PylonVariantKorFin { ... }; // Bewuchs.hpp
//-----------------------------------------------------------------------------
public class PylonVariantKorFin
{
	/// <summary>
	/// Same as PylonBase: a null name throws first, and a zero handle from native code gives null.
	/// </summary>
	public PylonPoint TryGetPylonPointByName(UString name) // Bewuchs.hpp
	{
		var local_name = name.instance; // define local-instance
		var returnValue = Djinee.PylonVariantKorFin_TryGetPylonPointByName_UString(instance, local_name); // resolve and use fully-qualified function name, although there is only one function.
		PylonPoint retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// If the factory reports found, the reference returned by the call is released
			// so that only one reference is held per wrapper.
			retVal = PylonPoint.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonPoint_Release(returnValue); }
		}
		// Keeps this wrapper and the name alive past the native call, so neither finalizer can
		// release its handle mid-call.
		GC.KeepAlive(this);
		GC.KeepAlive(name);
		return retVal;
	}
	/// <summary>
	/// Lookup by ID follows the same null-on-no-match rule.
	/// </summary>
	public PylonPoint TryGetPylonPointByID(Guid name) // Bewuchs.hpp
	{
		var local_name = name.instance; // define local-instance
		var returnValue = Djinee.PylonVariantKorFin_TryGetPylonPointByID_Guid(instance, local_name); // resolve and use fully-qualified function name, although there is only one function.
		PylonPoint retVal = null;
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
	/// The array is created before the call, so the caller always receives a non-null array.
	/// </summary>
	public void GetAllPylonPoints(out Array_PylonPoint aimPoints) // Bewuchs.hpp
	{
		aimPoints = Array_PylonPoint.Factory.Get();
		var local_aimPoints = aimPoints.instance; // define local-instance
		// The by-ref handle may be changed by native code, but only the local copy sees that
		// change.
		Djinee.PylonVariantKorFin_GetAllPylonPoints_Array_PylonPoint(instance, ref local_aimPoints); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		GC.KeepAlive(aimPoints);
	}
	public Geometry3D GetGeometry() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_GetGeometry(instance); // resolve and use fully-qualified function name, although there is only one function.
		// Built without a factory and without any release. A zero handle gives null.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Geometry3D(returnValue) : (Geometry3D)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public PylonType GetPylonType() // Bewuchs.hpp
	{
		// The enum cast does not validate the range, so unknown native values pass through as
		// unnamed PylonType values.
		int returnValue = Djinee.PylonVariantKorFin_GetPylonType(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonType retVal = (PylonType)returnValue;
		GC.KeepAlive(this);
		return retVal;
	}
	public ObjectID GetObjectID() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_GetObjectID(instance); // resolve and use fully-qualified function name, although there is only one function.
		var retVal = (System.IntPtr.Zero != returnValue) ? new ObjectID(returnValue) : (ObjectID)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public Guid GetGuid() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_GetGuid(instance); // resolve and use fully-qualified function name, although there is only one function.
		// A zero handle yields null.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Guid(returnValue) : (Guid)null;
		GC.KeepAlive(this);
		return retVal;
	}
	/// <summary>
	/// A null exporter becomes a zero handle instead of throwing. This applies to all AddTo methods
	/// here.
	/// </summary>
	public void AddToXYHTExport(ExportXYHT exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonVariantKorFin_AddToXYHTExport_ExportXYHT(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToBewuchsXMLExport(ExportBewuchsXML exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonVariantKorFin_AddToBewuchsXMLExport_ExportBewuchsXML(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// absolut is passed through as given. The native exporter interprets it.
	/// </summary>
	public void AddToOBJExport(ExportOBJ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonVariantKorFin_AddToOBJExport_ExportOBJ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToXYZExport(ExportXYZ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonVariantKorFin_AddToXYZExport_ExportXYZ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToShapeExport(ExportShape exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.PylonVariantKorFin_AddToShapeExport_ExportShape_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// The IsType results come from native code. The AsType counterparts return null when no
	/// conversion exists.
	/// </summary>
	public bool IsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_IsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompProperties AsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_AsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		CompProperties retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// Reference handling matches the lookups: the extra reference is released when the
			// factory counted up.
			retVal = CompProperties.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.CompProperties_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_IsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public DomainObject AsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_AsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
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
		var returnValue = Djinee.PylonVariantKorFin_IsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompExport AsType_CompExport() // ProjectComponent.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_AsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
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
		var returnValue = Djinee.PylonVariantKorFin_IsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public SimplePylonBase AsType_SimplePylonBase() // PylonBase.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_AsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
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
		var returnValue = Djinee.PylonVariantKorFin_IsType_PylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	/// <summary>
	/// Casts to the base kind go through PylonBase's factory. The result is a separate wrapper type
	/// over the native handle.
	/// </summary>
	public PylonBase AsType_PylonBase() // Bewuchs.hpp
	{
		var returnValue = Djinee.PylonVariantKorFin_AsType_PylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonBase retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// The release must match the returned kind, so PylonBase_Release is used here, not
			// this class's release.
			retVal = PylonBase.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonBase_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}

	/// <summary>
	/// Rejects a zero handle by assert before wrapping it.
	/// </summary>
	public class PylonVariantKorFinFactory : DjineeFactory<PylonVariantKorFin>
	{
		internal override PylonVariantKorFin CreateManaged(IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new PylonVariantKorFin(native);
		}
	}
	static PylonVariantKorFinFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Lazy singleton. It is rechecked under the write lock so that concurrent first calls create
	/// only one factory.
	/// </summary>
	public static PylonVariantKorFinFactory Factory
	{
		get
		{
			var readInstance = factoryInstance;
			if (readInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new PylonVariantKorFinFactory();
				}
				readInstance = factoryInstance;
				// The lock is exited without a finally, so an exception during construction leaves
				// it held.
				locker.ExitWriteLock();
			}
			return readInstance;
		}
	}
	internal IntPtr instance = System.IntPtr.Zero;
	internal PylonVariantKorFin(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}
	/// <summary>
	/// Releases the native reference once and then zeroes the field, so a second finalizer pass
	/// cannot release it again.
	/// </summary>
	~PylonVariantKorFin()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.PylonVariantKorFin_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}
}
}
