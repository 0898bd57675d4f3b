using System;
using System.Runtime.InteropServices;

namespace BradaTo
{
namespace SDK
{
/**
 * A point cloud as exposed for display and processing; bridging between managed and native code.
 */
public class CloudExposure
{
/**
 * Extracts the delayed prospect of this point cloud.
 */
	public BradaTo.SDK.DelayedCloudProspect ExtractDelayedProspect()
	{
		// A zero pointer means no delayed prospect is available, and the method returns null.
		System.IntPtr result = Djinee.CloudExposure_ExtractDelayedProspect(instance);

		BradaTo.SDK.DelayedCloudProspect ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// May return a wrapper that already exists for the same native prospect rather than a
			// new one.
			ret = BradaTo.SDK.DelayedCloudProspect.Factory.Get(out found, result);
			// Releases the reference returned by the native call when an existing wrapper was reused, so
			// the count stays balanced.
			if (found) Djinee.DelayedCloudProspect_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Create a BBox3D from the point cloud.
 */
	public BradaTo.SDK.BBox3D CreateBBox3D()
	{
		System.IntPtr result = Djinee.CloudExposure_CreateBBox3D(instance);

		// Unlike the factory results, the box is wrapped directly, so the caller's wrapper owns
		// the pointer and frees it on finalization.
		BradaTo.SDK.BBox3D ret = (System.IntPtr.Zero != result) ? new BBox3D(result) : null;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Creates a list of CloudParticles.
 *
 * @return null if no particles could be created
 */
	public BradaTo.SDK.CloudParticles TryCreateParticles()
	{
		// Null means no particles could be created; no exception is thrown.
		System.IntPtr result = Djinee.CloudExposure_TryCreateParticles(instance);

		BradaTo.SDK.CloudParticles ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.CloudParticles.Factory.Get(out found, result);
			// Balances the reference taken by the native call when an existing wrapper was reused.
			if (found) Djinee.CloudParticles_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns the identifier for the associated object (e.g. building object).
 *
 * @return Object identifier, null on error
 */
	public ObjectID GetObjectID()
	{
		System.IntPtr result = Djinee.CloudExposure_GetObjectID(instance);

		// A zero pointer from native code becomes null, signalling an error to the caller.
		ObjectID ret = (System.IntPtr.Zero != result) ? new ObjectID(result) : null;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns the ID of this point cloud.
 */
	public Guid GetGuid()
	{
		System.IntPtr result = Djinee.CloudExposure_GetGuid(instance);

		// A new Guid wrapper is made on each call; compare ids by value, not by reference.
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
		bool result = Djinee.CloudExposure_CanImport(instance);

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
		// A false result means the buffered data is stale; TryUpdate refreshes it.
		bool result = Djinee.CloudExposure_IsUpToDate(instance);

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
		// Failure is reported only through the returned flag.
		bool result = Djinee.CloudExposure_TryUpdate(instance);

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
		Djinee.CloudExposure_Invalidate(instance);

		System.GC.KeepAlive(this);
	}

/**
 * Sets a force field for the camera perspective.
 *
 * @param cameraForceField new value to set
 */
	public void SetCameraForceField(CameraForceField cameraForceField)
	{
		// Null clears the force field by passing a zero pointer.
		System.IntPtr cameraForceField_ = (null != cameraForceField) ? cameraForceField.instance : System.IntPtr.Zero;
		Djinee.CloudExposure_SetCameraForceField_CameraForceField(instance, /* auto System.IntPtr = */ cameraForceField_);

		System.GC.KeepAlive(this);
		// Prevents the force field's finalizer from releasing it while native code is still
		// reading the pointer.
		if(null != cameraForceField) System.GC.KeepAlive(cameraForceField); /* temporarily kept alive due to optimization */
	}

/**
 * Returns @p true when the object implements the interface CompProperties.
 */
	public bool IsType_CompProperties()
	{
		bool result = Djinee.CloudExposure_IsType_CompProperties(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompProperties; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompProperties AsType_CompProperties()
	{
		// A zero pointer means the cloud lacks that interface, and the method returns null.
		System.IntPtr result = Djinee.CloudExposure_AsType_CompProperties(instance);

		BradaTo.SDK.CompProperties ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Shared per native pointer; a cast result may be the same object an earlier cast
			// returned.
			ret = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
			// Releases the extra reference from the cast only when this call reused an existing wrapper.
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
		bool result = Djinee.CloudExposure_IsType_DomainObject(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as DomainObject; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.DomainObject AsType_DomainObject()
	{
		System.IntPtr result = Djinee.CloudExposure_AsType_DomainObject(instance);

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
 * Returns @p true when the object implements the interface PointSourceAspect.
 */
	public bool IsType_PointSourceAspect()
	{
		bool result = Djinee.CloudExposure_IsType_PointSourceAspect(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as PointSourceAspect; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.PointSourceAspect AsType_PointSourceAspect()
	{
		System.IntPtr result = Djinee.CloudExposure_AsType_PointSourceAspect(instance);

		BradaTo.SDK.PointSourceAspect ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.PointSourceAspect.Factory.Get(out found, result);
			if (found) Djinee.PointSourceAspect_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}
/**
 * Returns @p true when the object implements the interface CompUpdatable.
 */
	public bool IsType_CompUpdatable()
	{
		bool result = Djinee.CloudExposure_IsType_CompUpdatable(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompUpdatable; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
	{
		System.IntPtr result = Djinee.CloudExposure_AsType_CompUpdatable(instance);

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
 * Returns @p true when the object implements the interface PerspectivesDependent.
 */
	public bool IsType_PerspectivesDependent()
	{
		bool result = Djinee.CloudExposure_IsType_PerspectivesDependent(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as PerspectivesDependent; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.PerspectivesDependent AsType_PerspectivesDependent()
	{
		System.IntPtr result = Djinee.CloudExposure_AsType_PerspectivesDependent(instance);

		BradaTo.SDK.PerspectivesDependent ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Goes through the shared factory so both views of the same native object map to one
			// wrapper while it lives.
			ret = BradaTo.SDK.PerspectivesDependent.Factory.Get(out found, result);
			if (found) Djinee.PerspectivesDependent_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}
/**
 * Returns @p true when the object implements the interface DelayedCloudProspect.
 */
	public bool IsType_DelayedCloudProspect()
	{
		bool result = Djinee.CloudExposure_IsType_DelayedCloudProspect(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as DelayedCloudProspect; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.DelayedCloudProspect AsType_DelayedCloudProspect()
	{
		System.IntPtr result = Djinee.CloudExposure_AsType_DelayedCloudProspect(instance);

		BradaTo.SDK.DelayedCloudProspect ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.DelayedCloudProspect.Factory.Get(out found, result);
			if (found) Djinee.DelayedCloudProspect_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns a singleton instance to this class.
 *
 * @returns Singleton instance
 */
	public static CloudExposure.CloudExposureFactory Factory
	{
		get
		{
			// The field is read once into a local, so a concurrent first initialization cannot
			// make this getter return null.
			CloudExposureFactory copyInstance = factoryInstance;

			if (null == copyInstance)
			{
				// The write lock is taken only while the factory is still null; the second check
				// under it keeps creation to a single instance.
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new CloudExposureFactory();
				}
				copyInstance = factoryInstance;
				locker.ExitWriteLock();
			}

			return copyInstance;
		}
	}

/** Factory singleton instance. */
	private static CloudExposure.CloudExposureFactory factoryInstance = null;
/** Locker for singleton instance. */
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

/*
 * The constructor doesn't (shouldn't) get called from managed code!
 * Use factories for creating instances.
 */
	internal CloudExposure(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~CloudExposure()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.CloudExposure_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;

/** Factory for constructing instance of this class. */
	public class CloudExposureFactory : DjineeFactory<CloudExposure>
	{
/**
 * Converts a SpatStencil point cloud to a CloudExposure.
 */
		public BradaTo.SDK.CloudExposure ConvertFromOld(Guid id, SpatStencil original)
		{
			System.IntPtr id_ = id.instance;
			// A null original is passed as a zero pointer, and the native side decides the
			// outcome; a zero result becomes null.
			System.IntPtr original_ = (null != original) ? original.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.CloudExposure_Factory_ConvertFromOld_Guid_SpatStencil(id_, original_);

			BradaTo.SDK.CloudExposure ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			ret = BradaTo.SDK.CloudExposure.Factory.Get(out found, result);
			// The conversion returned its own reference; it is released when an existing wrapper is
			// reused; a new wrapper takes ownership.
			if (found) Djinee.CloudExposure_Release(result);
			}

			System.GC.KeepAlive(id);
			// The source cloud must stay alive until the native conversion has finished reading
			// it.
			if(null != original) System.GC.KeepAlive(original); /* temporarily kept alive due to optimization */
			return ret;
		}

		public BradaTo.SDK.CloudExposure Get(Guid id)
		{
			System.IntPtr id_ = id.instance;
			// Returns null when the platform knows no cloud for this id.
			System.IntPtr result = Djinee.CloudExposure_Factory_Get_Guid(id_);

			BradaTo.SDK.CloudExposure ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			ret = BradaTo.SDK.CloudExposure.Factory.Get(out found, result);
			// Drops the lookup's reference when a reused wrapper holds its own, so repeated lookups
			// do not leak.
			if (found) Djinee.CloudExposure_Release(result);
			}

			System.GC.KeepAlive(id);
			return ret;
		}

		public BradaTo.SDK.CloudExposure Copy(Guid id, CloudExposure original)
		{
			System.IntPtr id_ = id.instance;
			// A null original is not rejected here; the native copy receives a zero pointer.
			System.IntPtr original_ = (null != original) ? original.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.CloudExposure_Factory_Copy_Guid_CloudExposure(id_, original_);

			BradaTo.SDK.CloudExposure ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			ret = BradaTo.SDK.CloudExposure.Factory.Get(out found, result);
			// Balances the reference from the native copy when an existing wrapper was reused.
			if (found) Djinee.CloudExposure_Release(result);
			}

			System.GC.KeepAlive(id);
			// Keeps the source alive until the native copy has read it.
			if(null != original) System.GC.KeepAlive(original); /* temporarily kept alive due to optimization */
			return ret;
		}
		internal override CloudExposure CreateManaged(System.IntPtr native)
		{
			// A zero pointer would give a wrapper whose every call passes a null native object.
			ILog.Assert(System.IntPtr.Zero != native);
			return new CloudExposure(native);
		}
	}
}
}
}
