/*
 * Wraps a native property set that has an ID, a name and an indexed list of properties. Properties
 * are read through GetNumProperties and GetPropertyAt and appended with AddProperty. New sets come
 * from the singleton Factory's Get(id, name), which wraps the native result through the inherited
 * Get(out found, handle) and releases the surplus reference when a wrapper already exists. The
 * finalizer releases the handle, and each call keeps its wrappers alive until the native side
 * returns.
 */
namespace BradaTo.SDK
{

	public class IfcPropertySet
	{
		internal nint instance = System.IntPtr.Zero;
		internal IfcPropertySet (nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		~IfcPropertySet ()
		{
			if (System.IntPtr.Zero != this.instance)
			{
				// Released only while nonzero, then zeroed, so the same handle is never released
				// twice by this wrapper.
				Djinee.IfcPropertySet_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public Guid GetID ()
		{
			var return_native = Djinee.IfcPropertySet_GetID(this.instance);
			// Each call returns a new Guid wrapper. A zero handle gives null.
			var returnGen = System.IntPtr.Zero != return_native ? new Guid(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public UString GetName ()
		{
			var return_native = Djinee.IfcPropertySet_GetName(this.instance);
			var returnGen = System.IntPtr.Zero != return_native ? new UString(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public int GetNumProperties ()
		{
			var returnGen = Djinee.IfcPropertySet_GetNumProperties(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public IfcProperty GetPropertyAt (int index)
		{
			// index goes to the native side unchecked, and a zero handle becomes null. When the
			// property wrapper already exists, IfcProperty_Release drops the duplicate reference.
			var return_native = Djinee.IfcPropertySet_GetPropertyAt_IndexT(this.instance, index);
			IfcProperty returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				returnGen = IfcProperty.Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcProperty_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void AddProperty (IfcProperty newProperty)
		{
				// A null property is passed as a zero handle and is not kept alive.
				var newProperty_native = newProperty != null ? newProperty.instance : System.IntPtr.Zero;
			Djinee.IfcPropertySet_AddProperty_IfcProperty(this.instance, newProperty_native);
			System.GC.KeepAlive(this);
			if (newProperty != null)
				System.GC.KeepAlive(newProperty);
		}
		static IfcPropertySetFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Lock-free read after the first creation. The write lock and recheck make the first
		/// concurrent calls share one instance.
		/// </summary>
		public static IfcPropertySetFactory Factory {get { var cached = factoryInstance; if (null != cached) return cached; locker.EnterWriteLock(); if (null == factoryInstance) factoryInstance = new IfcPropertySetFactory(); cached = factoryInstance; locker.ExitWriteLock(); return cached; }}
		public class IfcPropertySetFactory : DjineeFactory<IfcPropertySet>
		{
			public IfcPropertySet Get (Guid id, UString name)
			{
					// id and name must both be non-null; their instances are read without a check.
					var id_native = id.instance;
					var name_native = name.instance;
				var return_native = Djinee.IfcPropertySet_Factory_Get_Guid_UString(id_native, name_native);
				IfcPropertySet returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					returnGen = IfcPropertySet.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcPropertySet_Release(return_native);
				}
				System.GC.KeepAlive(id);
				System.GC.KeepAlive(name);
				return returnGen;
			}
			internal override IfcPropertySet CreateManaged (nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new IfcPropertySet(native);
			}
		}
	}
}
