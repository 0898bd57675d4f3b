using System;

namespace BradaTo.SDK
{
    public partial class VegetationModule
    {
        /// <summary>
		/// Access to the factory functions to create this type.
		/// </summary>
		public static VegetationModuleFactory Factory
		{
			get
			{
				// The factory is created lazily under the write lock, with a second check inside
				// the lock.
				if (factoryInstance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new VegetationModuleFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}

        /// <summary>
		/// Factory object that allows to create new instances.
		/// </summary>
		private static VegetationModuleFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Native instance that we are wrapping.
		/// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
		/// Internal only constructor used to create a managed wrapper from a native instance.
		/// </summary>
		/// <param name="native">Native object used to initialize the wrapper.</param>
		internal VegetationModule(IntPtr native)
		{
			// The wrapper takes ownership of one native reference.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

        /// <summary>
		/// Finalizer that will take care of releasing the native instance.
		/// https://docs.microsoft.com/en-us/dotnet/csharp/programming-guide/classes-and-structs/finalizers
        /// </summary>
        ~VegetationModule()
        {
        	// The native module reference is released when the wrapper is finalized.
        	if (IntPtr.Zero != instance)
			{
				Djinee.VegetationModule_Release(instance);
            	instance = IntPtr.Zero;
        	}
    	}
	}
}
