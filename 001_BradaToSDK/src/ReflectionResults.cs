using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{
/**
* Container with reflection paths
*/
public partial class ReflectionResults
{
	/**
	* Removes all elements from the ReflectionResults, and clears all indices.
	*/
	public void Clear()
	{
		// Clear and Size only change or read the native container; no wrapper cache is involved
		// here.
		Djinee.ReflectionResults_Clear(instance);
		// Keeps this wrapper reachable until the native call returns. Otherwise the finalizer
		// could release the handle while the call is still using it.
		GC.KeepAlive(this);
	}

	/**
	* \return amount of contained reflection paths
	*/
	public int Size()
	{
		int returnValue = Djinee.ReflectionResults_Size(instance);
		GC.KeepAlive(this);
		return returnValue;
	}

	/**
	* \param index to the element to access
	* \return shared pointer to the ReflectionPath at position index
	*/
	public ReflectionPath GetAt(int index)
	{
		// The index is passed through unchecked, so range handling is left to the native side. A
		// zero pointer becomes null.
		var native_returnValue = Djinee.ReflectionResults_GetAt_IndexT(instance, index);
		ReflectionPath returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			bool isCached = false;
			// The factory hands back the existing wrapper when one is already cached for this
			// native object.
			returnValue = ReflectionPath.Factory.Get(out isCached, native_returnValue);
			// A cached wrapper already owns its own handle, so the extra handle from this call is
			// released. This keeps one release per wrapper; skipping it would leak a native
			// reference.
			if (isCached)
				Djinee.ReflectionPath_Release(native_returnValue);
		}
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* This property returns a DjineeFactoty you can use to create and cache
	* objects of type ReflectionResults.
	*/
	public static ReflectionResultsFactory Factory
	{
		get
		{
			// This is a double-checked lazy creation. The lock is taken only while the factory is
			// still null, and the second check stops two threads that both saw null from creating
			// two factories.
			var instance = factoryInstance;
			if (null == instance)
			{
				// This is a write lock taken without try/finally. An exception from the factory
				// constructor would leave the lock held.
				locker.EnterWriteLock();
				if (null == factoryInstance)
					factoryInstance = new ReflectionResultsFactory();
				instance = factoryInstance;
				locker.ExitWriteLock();
			}
			return instance;
		}
	}

	// the constructor of this class should actually be protected, but we
	//  prefer to use through the factory
	internal ReflectionResults(IntPtr native)
	{
		// Every wrapper must hold a non-zero handle. The finalizer and all calls rely on this.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~ReflectionResults()
	{
		// Zeroing the handle after release means a repeated finalizer run never releases it twice.
		if( IntPtr.Zero != instance )
		{
		  Djinee.ReflectionResults_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	private static ReflectionResultsFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
}


public partial class ReflectionResults
{
/// <summary>
/// Creates new ReflectionResults on the native side and routes them through the shared wrapper
/// cache.
/// </summary>
public class ReflectionResultsFactory : DjineeFactory<ReflectionResults>
{
	/** Default constructor */
	public new ReflectionResults Get()
	{
		var native_returnValue = Djinee.ReflectionResults_Factory_Get();
		ReflectionResults returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			bool isCached = false;
			// This goes through the same cached-factory path as GetAt, so a native object already
			// wrapped reuses its wrapper.
			returnValue = ReflectionResults.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.ReflectionResults_Release(native_returnValue);
		}
		return returnValue;
	}

	public ReflectionResults Get(Array_ReflectionPath reflectionPaths)
	{
		// code to convert 'ref'-parameters to their pointers
		IntPtr native_reflectionPaths = reflectionPaths.instance;
		var native_returnValue = Djinee.ReflectionResults_Factory_Get_Array_ReflectionPath(native_reflectionPaths);
		ReflectionResults returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			bool isCached = false;
			returnValue = ReflectionResults.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.ReflectionResults_Release(native_returnValue);
		}
		// Keeps the source array alive until the native factory has finished reading it.
		GC.KeepAlive(reflectionPaths);
		return returnValue;
	}

	internal override ReflectionResults CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new ReflectionResults(native);
	}
}
} // ReflectionResultsFactory

} // BradaTo::SDK
