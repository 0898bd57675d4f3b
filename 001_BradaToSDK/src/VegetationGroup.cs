using System;

namespace BradaTo.SDK
{
    public partial class VegetationGroup
    {
        /// <summary>
		/// Access to the factory functions to create this type.
		/// </summary>
		public static VegetationGroupFactory Factory
		{
			get
			{
				// Same double-checked lazy creation as in the Forest factory.
				if (factoryInstance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new VegetationGroupFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}

        /// <summary>
		/// Factory object that allows to create new instances.
		/// </summary>
		private static VegetationGroupFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Native instance that we are wrapping.
		/// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
		/// Internal only constructor used to create a managed wrapper from a native instance.
		/// </summary>
		/// <param name="native">Native object used to initialize the wrapper.</param>
		internal VegetationGroup(IntPtr native)
		{
			// A zero pointer is never valid for a wrapper.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

        /// <summary>
		/// Finalizer that will take care of releasing the native instance.
		/// https://docs.microsoft.com/en-us/dotnet/csharp/programming-guide/classes-and-structs/finalizers
        /// </summary>
        ~VegetationGroup()
        {
        	// Releases the native group exactly once, when the wrapper is collected.
        	if (IntPtr.Zero != instance)
			{
				Djinee.VegetationGroup_Release(instance);
            	instance = IntPtr.Zero;
        	}
    	}
	}
}
