using System;

namespace BradaTo
{
namespace SDK
{
/**
 * Processor for point cloud resources; bridging between managed and native code.
 *
 * @see ImportResource, CreateDirectory, Proceed
 */
public class CloudProcessor
{
/**
 * Imports a resource.
 *
 * @param filePath path to the resource file
 */
	public void ImportResource(Location filePath)
	{
		// A null path throws NullReferenceException here, before any native call is made.
		System.IntPtr filePath_ = filePath.instance;
		Djinee.CloudProcessor_ImportResource_Location(instance, /* auto System.IntPtr = */ filePath_);

		System.GC.KeepAlive(this);
		// The path wrapper must outlive the native call, or its finalizer could release the native
		// path while the import is reading it.
		System.GC.KeepAlive(filePath);
	}

/**
 * Recreate local output directory.
 * @param outputFolder path to directory where all output files will be placed
 * @return true on success
 */
	public bool CreateDirectory(Location outputFolder)
	{
		System.IntPtr outputFolder_ = outputFolder.instance;
		// Only the returned flag reports failure; no exception is thrown when the directory cannot
		// be recreated.
		bool result = Djinee.CloudProcessor_CreateDirectory_Location(instance, /* auto System.IntPtr = */ outputFolder_);

		bool ret = result;

		System.GC.KeepAlive(this);
		System.GC.KeepAlive(outputFolder);
		return ret;
	}

/**
 * Open directory and process item
 *
 * @param outputFolder path to directory where all output files will be placed
 * @param origin origin passed to the processing
 */
	public void Proceed(Location outputFolder, PointD3 origin)
	{
		System.IntPtr outputFolder_ = outputFolder.instance;
		// Both arguments are dereferenced without a null check, so a null folder or origin throws
		// here.
		System.IntPtr origin_ = origin.instance;
		Djinee.CloudProcessor_Proceed_Location_PointD3(instance, /* auto System.IntPtr = */ outputFolder_, /* auto System.IntPtr = */ origin_);

		System.GC.KeepAlive(this);
		System.GC.KeepAlive(outputFolder);
		// Each argument is kept alive separately because the native call uses both raw pointers
		// until it returns.
		System.GC.KeepAlive(origin);
	}

/**
 * Returns a singleton instance to this class.
 *
 * @returns Singleton instance
 */
	public static CloudProcessor.CloudProcessorFactory Factory
	{
		get
		{
			CloudProcessorFactory copyInstance = factoryInstance;

			if (null == copyInstance)
			{
				locker.EnterWriteLock();
				if (factoryInstance == null)
				{
					factoryInstance = new CloudProcessorFactory();
				}
				copyInstance = factoryInstance;
				locker.ExitWriteLock();
			}

			return copyInstance;
		}
	}

/** Factory singleton instance. */
	private static CloudProcessor.CloudProcessorFactory factoryInstance = null;
/** Locker for singleton instance. */
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

/*
 * The constructor doesn't (shouldn't) get called from managed code!
 * Use factories for creating instances.
 */
	internal CloudProcessor(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~CloudProcessor()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.CloudProcessor_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;

/** Factory for constructing instance of this class. */
	public class CloudProcessorFactory : DjineeFactory<CloudProcessor>
	{
		public BradaTo.SDK.CloudProcessor Get()
		{
			// The native side returns the shared processor, and a zero pointer becomes null.
			System.IntPtr result = Djinee.CloudProcessor_Factory_Get();

			BradaTo.SDK.CloudProcessor ret;
			if(System.IntPtr.Zero == result)
				ret = null;
			else
			{
				bool found = false;
			// An existing managed wrapper for the same pointer is reused, so callers may receive
			// the same object from repeated calls.
			ret = BradaTo.SDK.CloudProcessor.Factory.Get(out found, result);
			// When an existing wrapper is reused, it holds its own native reference, so the extra
			// reference from the native getter is released.
			if (found) Djinee.CloudProcessor_Release(result);
			}

			return ret;
		}
		internal override CloudProcessor CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new CloudProcessor(native);
		}
	}
}
}
}
