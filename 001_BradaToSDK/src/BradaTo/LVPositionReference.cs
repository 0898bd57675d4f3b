using System;

namespace BradaTo
{
namespace SDK
{
/**
 * Reference to a position for any operation registered on or related to such position; bridging between managed and native code.
 *
 * @see GetOperator, SetOperator
 */
public class LVPositionReference
{
	/*
	 * The constructor doesn't (shouldn't) get called from managed code!
	 * Use factories for creating instances.
	 */
	internal LVPositionReference(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~LVPositionReference()
	{
		if (System.IntPtr.Zero != instance)
		{
			// The finalizer is the only place this wrapper frees its native object, and it runs
			// once per wrapper, so no two wrappers may own the same native pointer.
			Djinee.LVPositionReference_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/**
 * Gets the ID representing this position in the associated object.
 *
 * @return ID mapping from an identifier in associated object
 */
	public Guid GetID()
	{
		System.IntPtr result = Djinee.LVPositionReference_GetID(instance);

		// A zero pointer from native code becomes null, so callers must check the returned Guid
		// before use.
		Guid ret = (System.IntPtr.Zero != result) ? new BradaTo.SDK.Guid(result) : null;

		// Keeps this wrapper alive until the native call has returned; otherwise the finalizer
		// could release the native object while the call is still using it.
		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Gets the reference operator.
 *
 * @return Operator that relates a position in the object
 */
	public LVReferenceOperator GetOperator()
	{
		int operInt = Djinee.LVPositionReference_GetOperator(instance);
		// The cast does no range check, so a native value outside the enum's members comes back as
		// an undeclared LVReferenceOperator value.
		LVReferenceOperator oper = (LVReferenceOperator) operInt;

		System.GC.KeepAlive(this);
		return oper;
	}

/**
 * Sets the reference operator.
 *
 * @param oper Operator that relates a position in the object
 */
	public void SetOperator(LVReferenceOperator oper)
	{
		int operInt = (int)(oper);
		Djinee.LVPositionReference_SetOperator_LVReferenceOperator(instance, /* auto int = */ operInt);

		System.GC.KeepAlive(this);
	}

/**
 * Tries to get the BIM property variant bound to this position.
 *
 * @param aimVariant Receives the name of the BIM property variant
 * @return Result reported by the native call
 */
	public bool TryGetBimPropertyVariant(out UString aimVariant)
	{
		// A fresh UString is created before the call so the native side has an object to write the
		// variant name into, even when the result is false.
		aimVariant = UString.Factory.Get();
		System.IntPtr aimVariant_ = aimVariant.instance;
		// The handle is passed by reference, so native code may replace it; the replaced handle is
		// not copied back into aimVariant.
		bool result = Djinee.LVPositionReference_TryGetBimPropertyVariant_UString(instance, ref aimVariant_);

		bool ret = result;

		System.GC.KeepAlive(this);
		// The out string must outlive the native call that writes into it, or its finalizer could
		// free the buffer in the middle of the call.
		System.GC.KeepAlive(aimVariant);

		return ret;
	}

/**
 * Resets the BIM property variant for live vectors.
 * This resets a previously made custom binding of a point to a BIM property.
 */
	public void ResetBimPropertyVariant()
	{
		Djinee.LVPositionReference_ResetBimPropertyVariant(instance);

		System.GC.KeepAlive(this);
	}

/**
 * Sets the BIM property variant for live vectors.
 * This creates a custom binding of a point to a BIM property.
 *
 * @param newBimPropertyVariant Name of new BIM property variant for live measurements
 */
	public void SetBimPropertyVariant(UString newBimPropertyVariant)
	{
		// A null argument throws NullReferenceException here, before any native call is made.
		System.IntPtr newBimPropertyVariant_ = newBimPropertyVariant.instance;
		Djinee.LVPositionReference_SetBimPropertyVariant_UString(instance, newBimPropertyVariant_);

		System.GC.KeepAlive(this);
		System.GC.KeepAlive(newBimPropertyVariant);
	}

/**
 * Returns a singleton instance to this class.
 *
 * @returns Singleton instance
 */
	public static LVPositionReference.LVPositionReferenceFactory Factory
	{
		get
		{
			// The field is read only once, so a second thread that publishes the factory between
			// the check and the return cannot make this getter return null.
			LVPositionReferenceFactory copyInstance = factoryInstance;

			if (null == copyInstance)
			{
				// Only the first callers pay for the write lock; later calls return the cached
				// factory without locking.
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new LVPositionReferenceFactory();
				}
				// Read inside the lock, so every thread that waited on the lock gets the same
				// instance.
				copyInstance = factoryInstance;
				locker.ExitWriteLock();
			}

			return copyInstance;
		}
	}

/** Factory singleton instance. */
	private static LVPositionReference.LVPositionReferenceFactory factoryInstance = null;
/** Locker for singleton instance. */
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();


/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;

/** Factory for constructing instance of this class. */
	public class LVPositionReferenceFactory : DjineeFactory<LVPositionReference>
	{
		internal override LVPositionReference CreateManaged(System.IntPtr native)
		{
			// A zero handle would give a wrapper whose calls all pass a null native pointer.
			ILog.Assert(System.IntPtr.Zero != native);
			return new LVPositionReference(native);
		}
	}
}
}
}
