using System;
using System.Runtime.InteropServices;

namespace BradaTo
{
namespace SDK
{
/**
 * An object that defines the connection to a point cloud supplier; bridging between managed and native code.
 */
public class CloudSupplyConnection
{
/**
 * Try to create a BBox3D from the point cloud. Returns null on failure.
 */
	public BradaTo.SDK.BBox3D CreateBBox3D()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_CreateBBox3D(instance);

		// The box is built directly, not through a shared factory, so each call returns a new
		// wrapper that owns the returned pointer.
		BradaTo.SDK.BBox3D ret = (System.IntPtr.Zero != result) ? new BBox3D(result) : null;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Performs data conversion on demand.
 */
	public void ProcessPoints()
	{
		// Runs the conversion synchronously on the calling thread through the native engine; it
		// reports no result.
		Djinee.CloudSupplyConnection_ProcessPoints(instance);

		System.GC.KeepAlive(this);
	}

/**
 * Sets the working directory on disc.
 *
 * @param directory New working directory
 */
	public void SetWorkingDirectory(Location directory)
	{
		// A null directory throws NullReferenceException here, before any native call is made.
		System.IntPtr directory_ = directory.instance;
		Djinee.CloudSupplyConnection_SetWorkingDirectory_Location(instance, /* auto System.IntPtr = */ directory_);

		System.GC.KeepAlive(this);
		System.GC.KeepAlive(directory);
	}

/**
 * Returns the identifier for the associated object (e.g. building object).
 *
 * @return Object identifier, null on error
 */
	public ObjectID GetObjectID()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_GetObjectID(instance);

		// A zero pointer from native code means the lookup failed, and the method returns null.
		ObjectID ret = (System.IntPtr.Zero != result) ? new ObjectID(result) : null;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns the ID of this point cloud.
 */
	public Guid GetGuid()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_GetGuid(instance);

		// Each call wraps a new native Guid, so two calls give distinct managed objects.
		Guid ret = (System.IntPtr.Zero != result) ? new BradaTo.SDK.Guid(result) : null;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Can import? Check file existance, readability, writeability also!
 */
	public bool CanImport()
	{
		// Only the native check decides importability; the managed side makes no file checks of
		// its own.
		bool result = Djinee.CloudSupplyConnection_CanImport(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Check if imported/buffered resource is up to date!
 *
 * @return true if valid
 */
	public bool IsUpToDate()
	{
		bool result = Djinee.CloudSupplyConnection_IsUpToDate(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Update imported/buffered resource if needed!
 *
 * @return true if success
 */
	public bool TryUpdate()
	{
		// Failure is reported only by the returned flag, never by an exception.
		bool result = Djinee.CloudSupplyConnection_TryUpdate(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Mark this point cloud as dirty!
 */
	public void Invalidate()
	{
		// Only marks the cloud as dirty; no reload happens in this call.
		Djinee.CloudSupplyConnection_Invalidate(instance);

		System.GC.KeepAlive(this);
	}

/**
 * Returns @p true when the object implements the interface CompProperties.
 */
	public bool IsType_CompProperties()
	{
		bool result = Djinee.CloudSupplyConnection_IsType_CompProperties(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompProperties; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompProperties AsType_CompProperties()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_AsType_CompProperties(instance);

		BradaTo.SDK.CompProperties ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Shared wrappers mean the returned object may already be held elsewhere in the
			// program.
			ret = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
			// The native cast added a reference; it is dropped when an existing wrapper was reused,
			// because that wrapper holds its own.
			if (found) Djinee.CompProperties_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}
/**
 * Returns @p true when the object implements the interface DomainObject.
 */
	public bool IsType_DomainObject()
	{
		bool result = Djinee.CloudSupplyConnection_IsType_DomainObject(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as DomainObject; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.DomainObject AsType_DomainObject()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_AsType_DomainObject(instance);

		BradaTo.SDK.DomainObject ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.DomainObject.Factory.Get(out found, result);
			if (found) Djinee.DomainObject_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}
/**
 * Returns @p true when the object implements the interface CompUpdatable.
 */
	public bool IsType_CompUpdatable()
	{
		bool result = Djinee.CloudSupplyConnection_IsType_CompUpdatable(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompUpdatable; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
	{
		System.IntPtr result = Djinee.CloudSupplyConnection_AsType_CompUpdatable(instance);

		BradaTo.SDK.CompUpdatable ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.CompUpdatable.Factory.Get(out found, result);
			if (found) Djinee.CompUpdatable_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns a singleton instance to this class.
 *
 * @returns Singleton instance
 */
	public static CloudSupplyConnection.CloudSupplyConnectionFactory Factory
	{
		get
		{
			// The field is copied into a local so the null check and the return use the same
			// value.
			CloudSupplyConnectionFactory copyInstance = factoryInstance;

			if (null == copyInstance)
			{
				// Double-checked creation: the write lock is taken only while the factory is still
				// null.
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new CloudSupplyConnectionFactory();
				}
				copyInstance = factoryInstance;
				locker.ExitWriteLock();
			}

			return copyInstance;
		}
	}

/** Factory singleton instance. */
	private static CloudSupplyConnection.CloudSupplyConnectionFactory factoryInstance = null;
/** Locker for singleton instance. */
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

/*
 * The constructor doesn't (shouldn't) get called from managed code!
 * Use factories for creating instances.
 */
	internal CloudSupplyConnection(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~CloudSupplyConnection()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.CloudSupplyConnection_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;

/** Factory for constructing instance of this class. */
	public class CloudSupplyConnectionFactory : DjineeFactory<CloudSupplyConnection>
	{
/**
 * Id that is known by the platform.
 */
		public BradaTo.SDK.CloudSupplyConnection Get(Guid id)
		{
			// The id is required; a null id throws here, unlike geoSystem in the other overload.
			System.IntPtr id_ = id.instance;
			System.IntPtr result = Djinee.CloudSupplyConnection_Factory_Get_Guid(id_);

			BradaTo.SDK.CloudSupplyConnection ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			// Connections for the same native pointer reuse one managed wrapper when it still
			// exists.
			ret = BradaTo.SDK.CloudSupplyConnection.Factory.Get(out found, result);
			// A reused wrapper holds its own reference, so the one returned by the native
			// lookup is released.
			if (found) Djinee.CloudSupplyConnection_Release(result);
			}

			// Keeps the id's native data alive until the lookup has finished reading it.
			System.GC.KeepAlive(id);
			return ret;
		}

/**
 * Id that is known by the platform.
 * The type of geoSystem defines the expected coordinate system of the provided point cloud.
 * Pass null for the default coordinate system.
 */
		public BradaTo.SDK.CloudSupplyConnection Get(Guid id, GeoSystem geoSystem)
		{
			System.IntPtr id_ = id.instance;
			// A null geoSystem becomes a zero pointer, which selects the default coordinate
			// system.
			System.IntPtr geoSystem_ = (null != geoSystem) ? geoSystem.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.CloudSupplyConnection_Factory_Get_Guid_GeoSystem(id_, geoSystem_);

			BradaTo.SDK.CloudSupplyConnection ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			ret = BradaTo.SDK.CloudSupplyConnection.Factory.Get(out found, result);
			if (found) Djinee.CloudSupplyConnection_Release(result);
			}

			System.GC.KeepAlive(id);
			// Kept alive only when given, since a null geoSystem has nothing to finalize.
			if(null != geoSystem) System.GC.KeepAlive(geoSystem); /* temporarily kept alive due to optimization */
			return ret;
		}
		internal override CloudSupplyConnection CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			// Every wrapper created here releases its native object once, when it is finalized.
			return new CloudSupplyConnection(native);
		}
	}
}
}
}
