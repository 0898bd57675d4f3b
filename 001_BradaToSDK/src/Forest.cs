using System;

namespace BradaTo.SDK
{
    public partial class Forest
    {
        /// <summary>
		/// Access to the factory functions to create this type.
		/// </summary>
		public static ForestFactory Factory
		{
			get
			{
				// Double-checked creation: the outer check skips the lock once the factory exists,
				// and the inner check stops two threads that both passed the outer check from
				// creating two factories.
				if (factoryInstance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new ForestFactory();
					// If the constructor throws, the write lock is never released, because there
					// is no finally block.
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}

        /// <summary>
		/// Factory object that allows to create new instances.
		/// </summary>
		private static ForestFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Native instance that we are wrapping.
		/// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
		/// Internal only constructor used to create a managed wrapper from a native instance.
		/// </summary>
		/// <param name="native">Native object used to initialize the wrapper.</param>
		internal Forest(IntPtr native)
		{
			// A wrapper must always hold a live native pointer; the finalizer relies on this to
			// release it exactly once.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

        /// <summary>
		/// Finalizer that will take care of releasing the native instance.
		/// https://docs.microsoft.com/en-us/dotnet/csharp/programming-guide/classes-and-structs/finalizers
        /// </summary>
        ~Forest()
        {
        	// Releases the native instance once and then clears the pointer, so a second pass does
        	// nothing.
        	if (IntPtr.Zero != instance)
			{
				Djinee.Forest_Release(instance);
            	instance = IntPtr.Zero;
        	}
    	}
	}
}
