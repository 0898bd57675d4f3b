namespace BradaTo.SDK
{
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------
// Class:  SimplePylonBaseGeneric
//
// Cxx-declaration:
//  class SimplePylonBaseGeneric { ... }; // Bewuchs.hpp
//-----------------------------------------------------------------------------
public class SimplePylonBaseGeneric
{
	/// <summary>
	/// The geometry wrapper is created directly, with no release. A zero handle gives null.
	/// </summary>
	public Geometry3D GetGeometry() // PylonBase.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_GetGeometry(instance); // resolve and use fully-qualified function name, although there is only one function.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Geometry3D(returnValue) : (Geometry3D)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public PylonType GetPylonType() // Bewuchs.hpp
	{
		// Any int returned by native code is cast without checking that a named PylonType member
		// matches it.
		int returnValue = Djinee.SimplePylonBaseGeneric_GetPylonType(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonType retVal = (PylonType)returnValue;
		GC.KeepAlive(this);
		return retVal;
	}
	public ObjectID GetObjectID() // PylonBase.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_GetObjectID(instance); // resolve and use fully-qualified function name, although there is only one function.
		// A direct wrapper, or null on a zero handle.
		var retVal = (System.IntPtr.Zero != returnValue) ? new ObjectID(returnValue) : (ObjectID)null;
		GC.KeepAlive(this);
		return retVal;
	}
	public Guid GetGuid() // PylonBase.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_GetGuid(instance); // resolve and use fully-qualified function name, although there is only one function.
		// A zero handle returns null, not a Guid wrapper.
		var retVal = (System.IntPtr.Zero != returnValue) ? new Guid(returnValue) : (Guid)null;
		GC.KeepAlive(this);
		return retVal;
	}
	/// <summary>
	/// A null exporter is sent to native code as a zero handle. The same applies to every AddTo
	/// method in this class.
	/// </summary>
	public void AddToXYHTExport(ExportXYHT exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.SimplePylonBaseGeneric_AddToXYHTExport_ExportXYHT(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		// KeepAlive runs only for a non-null exporter, after the native call.
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToBewuchsXMLExport(ExportBewuchsXML exporter) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.SimplePylonBaseGeneric_AddToBewuchsXMLExport_ExportBewuchsXML(instance, local_exporter); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// absolut is forwarded untouched. Its effect depends on the native exporter.
	/// </summary>
	public void AddToOBJExport(ExportOBJ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.SimplePylonBaseGeneric_AddToOBJExport_ExportOBJ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToXYZExport(ExportXYZ exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.SimplePylonBaseGeneric_AddToXYZExport_ExportXYZ_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	public void AddToShapeExport(ExportShape exporter, bool absolut) // Bewuchs.hpp
	{
		var local_exporter = (exporter != null)? exporter.instance : System.IntPtr.Zero; // define local-instance
		Djinee.SimplePylonBaseGeneric_AddToShapeExport_ExportShape_bool(instance, local_exporter, absolut); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		if (exporter != null) GC.KeepAlive(exporter);
	}
	/// <summary>
	/// IsType only queries native code. AsType returns null when the cast yields a zero handle.
	/// </summary>
	public bool IsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompProperties AsType_CompProperties() // ProjectComponent.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_CompProperties(instance); // resolve and use fully-qualified function name, although there is only one function.
		CompProperties retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// When the factory reuses a wrapper and counts up, the returned reference is released
			// here to keep one hold per wrapper.
			retVal = CompProperties.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.CompProperties_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public DomainObject AsType_DomainObject() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_DomainObject(instance); // resolve and use fully-qualified function name, although there is only one function.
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
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public CompExport AsType_CompExport() // ProjectComponent.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_CompExport(instance); // resolve and use fully-qualified function name, although there is only one function.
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
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public SimplePylonBase AsType_SimplePylonBase() // PylonBase.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_SimplePylonBase(instance); // resolve and use fully-qualified function name, although there is only one function.
		SimplePylonBase retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = SimplePylonBase.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.SimplePylonBase_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_SimplePylonBaseGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_SimplePylonBaseGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	/// <summary>
	/// The self-cast uses this class's factory, so the result may be a wrapper that already exists
	/// for that handle.
	/// </summary>
	public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_SimplePylonBaseGeneric(instance); // resolve and use fully-qualified function name, although there is only one function.
		SimplePylonBaseGeneric retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = Factory.Get(out bool found , returnValue);
			// The release call matches the returned type, SimplePylonBaseGeneric.
			if (found) { Djinee.SimplePylonBaseGeneric_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonBasement() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_PylonBasement(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonBasement AsType_PylonBasement() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_PylonBasement(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonBasement retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			// Each cast releases with the function that matches its target type. Mixing them up
			// would release the wrong kind of object.
			retVal = PylonBasement.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonBasement_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonFoot() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_PylonFoot(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonFoot AsType_PylonFoot() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_PylonFoot(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonFoot retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonFoot.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonFoot_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}
	public bool IsType_PylonPoleSection() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_IsType_PylonPoleSection(instance); // resolve and use fully-qualified function name, although there is only one function.
		GC.KeepAlive(this);
		return returnValue;
	}
	public PylonPoleSection AsType_PylonPoleSection() // Bewuchs.hpp
	{
		var returnValue = Djinee.SimplePylonBaseGeneric_AsType_PylonPoleSection(instance); // resolve and use fully-qualified function name, although there is only one function.
		PylonPoleSection retVal = null;
		if (System.IntPtr.Zero != returnValue)
		{
			retVal = PylonPoleSection.Factory.Get(out bool found , returnValue);
			if (found) { Djinee.PylonPoleSection_Release(returnValue); }
		}
		GC.KeepAlive(this);
		return retVal;
	}

	/// <summary>
	/// Wraps a native handle. The assert rejects zero.
	/// </summary>
	public class SimplePylonBaseGenericFactory : DjineeFactory<SimplePylonBaseGeneric>
	{
		internal override SimplePylonBaseGeneric CreateManaged(IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SimplePylonBaseGeneric(native);
		}
	}
	static SimplePylonBaseGenericFactory factoryInstance = null;
	static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Created lazily on first use. The second null check under the write lock keeps it to one
	/// instance across threads.
	/// </summary>
	public static SimplePylonBaseGenericFactory Factory
	{
		get
		{
			var readInstance = factoryInstance;
			if (readInstance == null)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new SimplePylonBaseGenericFactory();
				}
				readInstance = factoryInstance;
				// The lock is exited without a finally. An exception in the constructor would
				// leave it held.
				locker.ExitWriteLock();
			}
			return readInstance;
		}
	}
	/// <summary>
	/// Zero means the native object has already been released, or was never set.
	/// </summary>
	internal IntPtr instance = System.IntPtr.Zero;
	internal SimplePylonBaseGeneric(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}
	/// <summary>
	/// The only release point for this wrapper's reference. The field is cleared afterwards so the
	/// release cannot repeat.
	/// </summary>
	~SimplePylonBaseGeneric()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.SimplePylonBaseGeneric_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}
}
}
