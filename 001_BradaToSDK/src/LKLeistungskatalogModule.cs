using System;

namespace BradaTo.SDK
{
    public partial class LKLeistungskatalogModule
    {
        /// <summary>
		/// Access to the factory functions to create this type.
		/// </summary>
		public static LKLeistungskatalogModuleFactory Factory
		{
			get
			{
				// Same double-checked lazy creation as the other module factories.
				if (factoryInstance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
						factoryInstance = new LKLeistungskatalogModuleFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}

        /// <summary>
		/// Factory object that allows to create new instances.
		/// </summary>
		private static LKLeistungskatalogModuleFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Native instance that we are wrapping.
		/// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
		/// Internal only constructor used to create a managed wrapper from a native instance.
		/// </summary>
		/// <param name="native">Native object used to initialize the wrapper.</param>
		internal LKLeistungskatalogModule(IntPtr native)
		{
			// The wrapper takes ownership of the native reference it is given.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

        /// <summary>
		/// Finalizer that will take care of releasing the native instance.
		/// https://docs.microsoft.com/en-us/dotnet/csharp/programming-guide/classes-and-structs/finalizers
        /// </summary>
        ~LKLeistungskatalogModule()
        {
        	// The native module reference is released once, when the wrapper is collected.
        	if (IntPtr.Zero != instance)
			{
				Djinee.LKLeistungskatalogModule_Release(instance);
            	instance = IntPtr.Zero;
        	}
    	}
	}
}
