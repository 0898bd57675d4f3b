/*
 * Wraps a native IFC importer handle kept in instance and forwards each call to the matching
 * Djinee native function. The nested factory creates importers, with or without a BimFab, and
 * every native handle returned is turned into a managed wrapper through the generic factory's
 * Get(out found, ptr). GC.KeepAlive keeps wrappers alive until each native call returns, and the
 * finalizer releases the handle and clears it so it is not released twice.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace BradaTo.SDK
{
/// \class IfcImportProject IfcImportProject.hpp
/// \nosubgrouping
///<summary>Import an Industry Foundation Classes (IFC) model and convert it to an #BradaTo materials.Project.</summary>
public class IfcImportProject
{
	
	///<summary>Import an IFC model from the specified file and convert it to a materials.Project.</summary>
	public IfcObject TryImport(Location file)
	{
		IntPtr ptr = file.instance;
		IntPtr ptr_1 = Djinee.IfcImportProject_TryImport_Location(instance, ptr);
		IfcObject ifcObject_Release;
		// A zero handle from the native import means nothing was produced, so the method returns
		// null rather than wrapping it.
		if(IntPtr.Zero == ptr_1)
		{
			ifcObject_Release = null;
		}
		else
		{
			bool found;
			ifcObject_Release = IfcObject.Factory.Get(out found, ptr_1);
			// When found is true, the native reference returned by this call is released at once
			// and only the wrapper the factory returned is kept.
			if(found)
			{
				Djinee.IfcObject_Release(ptr_1);
			}
		}
		// Keeps this object and file reachable up to here, so their finalizers cannot release the
		// native handles while the native call still uses them.
		GC.KeepAlive(this);
		GC.KeepAlive(file);
		return ifcObject_Release;
	}
	
	///<summary>Remap an existing object id (GUID) to a different id</summary>
	public void RemapObjectId(Guid oldId, Guid newId)
	{
		IntPtr ptr = oldId.instance;
		IntPtr ptr_1 = newId.instance;
		Djinee.IfcImportProject_RemapObjectId_Guid_Guid(instance, ptr, ptr_1);
		GC.KeepAlive(this);
		GC.KeepAlive(oldId);
		GC.KeepAlive(newId);
	}
	public static IfcImportProjectFactory Factory
	{
		get
		{
			IfcImportProjectFactory result = factoryInstance;
			// The unlocked read is the fast path; the second check under the write lock stops two
			// threads from each creating a factory.
			if(null == result)
			{
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new IfcImportProjectFactory();
				}
				result = factoryInstance;
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class IfcImportProjectFactory : DjineeFactory<IfcImportProject>
	{
		public IfcImportProject Get()
		{
			IntPtr ptr = Djinee.IfcImportProject_Factory_Get();
			IfcImportProject ifcImportProject_Release;
			if(IntPtr.Zero == ptr)
			{
				ifcImportProject_Release = null;
			}
			else
			{
				bool found;
				ifcImportProject_Release = IfcImportProject.Factory.Get(out found, ptr);
				if(found)
				{
					Djinee.IfcImportProject_Release(ptr);
				}
			}
			return ifcImportProject_Release;
		}
		
		public IfcImportProject Get(BimFab optBimFab)
		{
			// A null BimFab is passed to native code as a zero handle.
			IntPtr ptr = (null != optBimFab) ? optBimFab.instance : IntPtr.Zero;
			IntPtr ptr_1 = Djinee.IfcImportProject_Factory_Get_BimFab(ptr);
			IfcImportProject ifcImportProject_Release;
			if(IntPtr.Zero == ptr_1)
			{
				ifcImportProject_Release = null;
			}
			else
			{
				bool found;
				ifcImportProject_Release = IfcImportProject.Factory.Get(out found, ptr_1);
				if(found)
				{
					Djinee.IfcImportProject_Release(ptr_1);
				}
			}
			if(optBimFab != null) { GC.KeepAlive(optBimFab); }
			return ifcImportProject_Release;
		}
		internal override IfcImportProject CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new IfcImportProject(native);
		}
	}
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal IfcImportProject(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~IfcImportProject()
	{
		if(IntPtr.Zero != instance)
		{
			Djinee.IfcImportProject_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static IfcImportProjectFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
