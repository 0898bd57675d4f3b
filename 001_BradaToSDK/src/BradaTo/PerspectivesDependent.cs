using System;

namespace BradaTo
{
namespace SDK
{
/**
 * An object whose appearance may depend on the camera perspective; bridging between managed and native code.
 */
public class PerspectivesDependent
{
	/*
	 * The constructor doesn't (shouldn't) get called from managed code!
	 * Use factories for creating instances.
	 */
	internal PerspectivesDependent(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~PerspectivesDependent()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.PerspectivesDependent_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/**
 * Sets a force field for the camera perspective.
 *
 * @param cameraForceField new value to set
 */
	public void SetCameraForceField(CameraForceField cameraForceField)
	{
		// Passing null sends a zero pointer, which the native setter receives as "no force field".
		System.IntPtr cameraForceField_ = (null != cameraForceField) ? cameraForceField.instance : System.IntPtr.Zero;
		Djinee.PerspectivesDependent_SetCameraForceField_CameraForceField(instance, /* auto System.IntPtr = */ cameraForceField_);

		System.GC.KeepAlive(this);
		// Kept alive only when not null; for null there is no managed object whose finalizer could
		// interfere.
		if(null != cameraForceField) System.GC.KeepAlive(cameraForceField); /* temporarily kept alive due to optimization */
	}

/**
 * Returns @p true when the object implements the interface CompProperties.
 */
	public bool IsType_CompProperties()
	{
		// Asks the native object itself, so the answer reflects the native type, not the managed
		// wrapper class.
		bool result = Djinee.PerspectivesDependent_IsType_CompProperties(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompProperties; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompProperties AsType_CompProperties()
	{
		// A zero pointer means the native object lacks that interface, and the method returns null
		// rather than throwing.
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_CompProperties(instance);

		BradaTo.SDK.CompProperties ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Wrappers are looked up by native pointer, so the cast result may be a wrapper that
			// already exists elsewhere.
			ret = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
			// The cast returned its own reference; it is released only when an existing wrapper was
			// reused, since that wrapper holds its own reference.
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
		bool result = Djinee.PerspectivesDependent_IsType_DomainObject(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as DomainObject; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.DomainObject AsType_DomainObject()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_DomainObject(instance);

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
		bool result = Djinee.PerspectivesDependent_IsType_PointSourceAspect(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as PointSourceAspect; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.PointSourceAspect AsType_PointSourceAspect()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_PointSourceAspect(instance);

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
		bool result = Djinee.PerspectivesDependent_IsType_CompUpdatable(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CompUpdatable; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_CompUpdatable(instance);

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
		bool result = Djinee.PerspectivesDependent_IsType_PerspectivesDependent(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as PerspectivesDependent; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.PerspectivesDependent AsType_PerspectivesDependent()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_PerspectivesDependent(instance);

		BradaTo.SDK.PerspectivesDependent ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Casting to its own type still goes through the factory, so the result may be a
			// different managed object that wraps the same native instance.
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
		bool result = Djinee.PerspectivesDependent_IsType_DelayedCloudProspect(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as DelayedCloudProspect; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.DelayedCloudProspect AsType_DelayedCloudProspect()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_DelayedCloudProspect(instance);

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
 * Returns @p true when the object implements the interface CloudExposure.
 */
	public bool IsType_CloudExposure()
	{
		bool result = Djinee.PerspectivesDependent_IsType_CloudExposure(instance);

		bool ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns this object as CloudExposure; null if it doesn't implement that interface.
 */
	public BradaTo.SDK.CloudExposure AsType_CloudExposure()
	{
		System.IntPtr result = Djinee.PerspectivesDependent_AsType_CloudExposure(instance);

		BradaTo.SDK.CloudExposure ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			ret = BradaTo.SDK.CloudExposure.Factory.Get(out found, result);
			if (found) Djinee.CloudExposure_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns a singleton instance to this class.
 *
 * @returns Singleton instance
 */
	public static PerspectivesDependent.PerspectivesDependentFactory Factory
	{
		get
		{
			// The field is read into a local first, so a concurrent first initialization cannot
			// change what this call returns.
			PerspectivesDependentFactory copyInstance = factoryInstance;

			if (null == copyInstance)
			{
				// The second null check under the lock ensures only one factory is ever created,
				// even when several threads race here.
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new PerspectivesDependentFactory();
				}
				copyInstance = factoryInstance;
				locker.ExitWriteLock();
			}

			return copyInstance;
		}
	}

/** Factory singleton instance. */
	private static PerspectivesDependent.PerspectivesDependentFactory factoryInstance = null;
/** Locker for singleton instance. */
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();


/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;

/** Factory for constructing instance of this class. */
	public class PerspectivesDependentFactory : DjineeFactory<PerspectivesDependent>
	{
		internal override PerspectivesDependent CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			// Only the factory calls this, so each native pointer gets one owning wrapper whose
			// finalizer releases it.
			return new PerspectivesDependent(native);
		}
	}
}
}
}
