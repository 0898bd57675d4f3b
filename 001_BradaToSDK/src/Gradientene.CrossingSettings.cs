/*
 * Wraps three native crossing setting kinds, CableSystemCrossingSetting, HDDBoringSetting and
 * ThrustBoringSetting, each as a managed object that owns one native handle in instance. Every
 * call passes that handle to a Djinee function, turns a zero result into null and otherwise wraps
 * it. Each call then uses GC.KeepAlive so the finalizer cannot release the handle while the native
 * call still uses it. IsType_X asks the native object whether it can be viewed as X, and AsType_X
 * returns that view through X's shared factory. Each class lazily creates one factory, which maps
 * native handles to managed wrappers.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
    public partial class CableSystemCrossingSetting
    {
		/// <summary>
		/// Builds a new ObjectID around the native result, or returns null when the native side
		/// gives a zero handle. It does not go through a factory, so each call creates its own
		/// managed object.
		/// </summary>
		public ObjectID GetObjectID()
		{
			var result = Djinee.CableSystemCrossingSetting_GetObjectID(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new ObjectID(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Same steps as GetObjectID: a zero handle becomes null, otherwise a fresh Guid wrapper is
		/// built on every call.
		/// </summary>
		public Guid GetGuid()
		{
			var result = Djinee.CableSystemCrossingSetting_GetGuid(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new Guid(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// The check runs on the native side and creates no wrapper.
		/// </summary>
		public bool IsType_CompProperties()
		{
			var result = Djinee.CableSystemCrossingSetting_IsType_CompProperties(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Gets the CompProperties view through CompProperties.Factory. If Get reports that it
		/// reused an existing wrapper, the handle just returned is released here; otherwise it
		/// stays with the wrapper that Get returned.
		/// </summary>
		public CompProperties AsType_CompProperties()
		{
			var result = Djinee.CableSystemCrossingSetting_AsType_CompProperties(this.instance);
			CompProperties managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CompProperties.Factory.Get(out reused, result);
				if (reused) Djinee.CompProperties_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_DomainObject()
		{
			var result = Djinee.CableSystemCrossingSetting_IsType_DomainObject(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Follows the AsType_CompProperties steps, using DomainObject.Factory and
		/// DomainObject_Release.
		/// </summary>
		public DomainObject AsType_DomainObject()
		{
			var result = Djinee.CableSystemCrossingSetting_AsType_DomainObject(this.instance);
			DomainObject managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = DomainObject.Factory.Get(out reused, result);
				if (reused) Djinee.DomainObject_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CableSystemCrossingSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_IsType_CableSystemCrossingSetting(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Casting to its own type still goes through the native side and the factory, so the
		/// result comes from whatever Get returns for that handle.
		/// </summary>
		public CableSystemCrossingSetting AsType_CableSystemCrossingSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_AsType_CableSystemCrossingSetting(this.instance);
			CableSystemCrossingSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CableSystemCrossingSetting.Factory.Get(out reused, result);
				if (reused) Djinee.CableSystemCrossingSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_HDDBoringSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_IsType_HDDBoringSetting(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Returns null on a zero native handle. A non-zero handle either stays with the
		/// HDDBoringSetting wrapper or is released at once if Get reused a wrapper.
		/// </summary>
		public HDDBoringSetting AsType_HDDBoringSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_AsType_HDDBoringSetting(this.instance);
			HDDBoringSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = HDDBoringSetting.Factory.Get(out reused, result);
				if (reused) Djinee.HDDBoringSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_ThrustBoringSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_IsType_ThrustBoringSetting(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Same steps as AsType_HDDBoringSetting, using ThrustBoringSetting.Factory and
		/// ThrustBoringSetting_Release.
		/// </summary>
		public ThrustBoringSetting AsType_ThrustBoringSetting()
		{
			var result = Djinee.CableSystemCrossingSetting_AsType_ThrustBoringSetting(this.instance);
			ThrustBoringSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = ThrustBoringSetting.Factory.Get(out reused, result);
				if (reused) Djinee.ThrustBoringSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Native handle owned by this wrapper. Zero means none: the constructor rules it out, and
		/// the finalizer sets it back to zero after releasing.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// The factory's CreateManaged calls this with the handle it was given; a zero handle fails
		/// the assertion.
		/// </summary>
		internal CableSystemCrossingSetting(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the native handle when the wrapper is collected, then zeroes instance to mark
		/// it as released.
		/// </summary>
		~CableSystemCrossingSetting()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.CableSystemCrossingSetting_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Factory created on first use and shared by the class; locker guards its creation.
		/// </summary>
		private static CableSystemCrossingSettingFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static CableSystemCrossingSettingFactory Factory
		{
			get
			{
				// The first read takes no lock. Only a null value takes the write lock, and the
				// second check under the lock makes concurrent first callers share one factory.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
				        factoryInstance = new CableSystemCrossingSetting.CableSystemCrossingSettingFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
	}

    public partial class HDDBoringSetting
    {		
		/// <summary>
		/// Uses the same handle wrapping as CableSystemCrossingSetting, calling the
		/// HDDBoringSetting_ native functions.
		/// </summary>
		public ObjectID GetObjectID()
		{
			var result = Djinee.HDDBoringSetting_GetObjectID(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new ObjectID(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public Guid GetGuid()
		{
			var result = Djinee.HDDBoringSetting_GetGuid(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new Guid(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CompProperties()
		{
			var result = Djinee.HDDBoringSetting_IsType_CompProperties(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public CompProperties AsType_CompProperties()
		{
			var result = Djinee.HDDBoringSetting_AsType_CompProperties(this.instance);
			CompProperties managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CompProperties.Factory.Get(out reused, result);
				if (reused) Djinee.CompProperties_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_DomainObject()
		{
			var result = Djinee.HDDBoringSetting_IsType_DomainObject(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public DomainObject AsType_DomainObject()
		{
			var result = Djinee.HDDBoringSetting_AsType_DomainObject(this.instance);
			DomainObject managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = DomainObject.Factory.Get(out reused, result);
				if (reused) Djinee.DomainObject_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CableSystemCrossingSetting()
		{
			var result = Djinee.HDDBoringSetting_IsType_CableSystemCrossingSetting(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Views this setting as the general crossing setting and wraps the result through
		/// CableSystemCrossingSetting.Factory. A zero handle gives null.
		/// </summary>
		public CableSystemCrossingSetting AsType_CableSystemCrossingSetting()
		{
			var result = Djinee.HDDBoringSetting_AsType_CableSystemCrossingSetting(this.instance);
			CableSystemCrossingSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CableSystemCrossingSetting.Factory.Get(out reused, result);
				if (reused) Djinee.CableSystemCrossingSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Native handle owned by this wrapper; the constructor requires it to be non-zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal HDDBoringSetting(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the handle once on collection and zeroes instance afterwards.
		/// </summary>
		~HDDBoringSetting()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.HDDBoringSetting_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static HDDBoringSettingFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static HDDBoringSettingFactory Factory
		{
			get
			{
				// Double-checked creation under the write lock, as in
				// CableSystemCrossingSetting.Factory.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
				        factoryInstance = new HDDBoringSetting.HDDBoringSettingFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
	}

    public partial class ThrustBoringSetting
    {		
		/// <summary>
		/// Uses the same handle wrapping as the other settings, calling the ThrustBoringSetting_
		/// native functions.
		/// </summary>
		public ObjectID GetObjectID()
		{
			var result = Djinee.ThrustBoringSetting_GetObjectID(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new ObjectID(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public Guid GetGuid()
		{
			var result = Djinee.ThrustBoringSetting_GetGuid(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new Guid(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CompProperties()
		{
			var result = Djinee.ThrustBoringSetting_IsType_CompProperties(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public CompProperties AsType_CompProperties()
		{
			var result = Djinee.ThrustBoringSetting_AsType_CompProperties(this.instance);
			CompProperties managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CompProperties.Factory.Get(out reused, result);
				if (reused) Djinee.CompProperties_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_DomainObject()
		{
			var result = Djinee.ThrustBoringSetting_IsType_DomainObject(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public DomainObject AsType_DomainObject()
		{
			var result = Djinee.ThrustBoringSetting_AsType_DomainObject(this.instance);
			DomainObject managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = DomainObject.Factory.Get(out reused, result);
				if (reused) Djinee.DomainObject_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CableSystemCrossingSetting()
		{
			var result = Djinee.ThrustBoringSetting_IsType_CableSystemCrossingSetting(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		
		/// <summary>
		/// Zero gives null. A non-zero handle is released here only when
		/// CableSystemCrossingSetting.Factory reports reuse.
		/// </summary>
		public CableSystemCrossingSetting AsType_CableSystemCrossingSetting()
		{
			var result = Djinee.ThrustBoringSetting_AsType_CableSystemCrossingSetting(this.instance);
			CableSystemCrossingSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CableSystemCrossingSetting.Factory.Get(out reused, result);
				if (reused) Djinee.CableSystemCrossingSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Native handle owned by this wrapper; the constructor requires it to be non-zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal ThrustBoringSetting(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the handle once on collection and zeroes instance afterwards.
		/// </summary>
		~ThrustBoringSetting()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ThrustBoringSetting_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static ThrustBoringSettingFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static ThrustBoringSettingFactory Factory
		{
			get
			{
				// The unlocked read is followed by a locked recheck, so concurrent first callers
				// get one factory.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
				        factoryInstance = new ThrustBoringSetting.ThrustBoringSettingFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
	}
}
