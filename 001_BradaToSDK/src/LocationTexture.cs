#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Encapsulates a very basic type of pet texture, using a single location as the source of an image.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class LocationTexture
    {
        /// <summary>
        /// Get the location of the texture image.
        /// </summary>
        /// <returns>A pointer to the `Location` object hosting the source of the texture image data.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public Location GetLocation()
		{
			// The native call reads the handle, so the object must stay reachable until it
			// returns; KeepAlive below keeps the finalizer from releasing the handle mid-call.
			System.IntPtr theResult = Djinee.LocationTexture_GetLocation(instance);
			// A zero pointer maps to null rather than a wrapper, because the wrapper constructor
			// asserts a non-zero handle.
			Location theManagedResult = System.IntPtr.Zero != theResult ? new Location(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Check if this object is an instance of PetTexture or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetTexture or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool IsType_PetTexture()
		{
			bool theResult = Djinee.LocationTexture_IsType_PetTexture(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get up-casted pointer as PetTexture* type. If this object is not an instance of PetTexture or any of its derivatives, this function returns a nullptr.
        /// </summary>
        /// <returns>This object as a pointer to PetTexture type. If this object is not an instance of PetTexture or any of its derivatives, a nullptr is returned.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetTexture AsType_PetTexture()
		{
			// The result pointer is resolved through the shared PetTexture factory, so repeated
			// casts of one native object can yield the same managed wrapper.
			System.IntPtr theResult = Djinee.LocationTexture_AsType_PetTexture(instance);
			PetTexture theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// When the factory reports an existing wrapper, the extra native reference from the cast
				// call is released at once, so the native object gains no reference from this
				// call.
				theManagedResult = PetTexture.Factory.Get(out found, theResult);
				if (found)
				{
					Djinee.PetTexture_Release(theResult);
				}
			}
			// Placed after all native work so this wrapper cannot be finalized while its handle is
			// still in use.
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of LocationTexture type from a native pointer.
        /// </summary>
        public class LocationTextureFactory : DjineeFactory<LocationTexture> 
        {
            /// <summary>
            /// Called by the factory only with a non-zero pointer; the assert guards that rule.
            /// </summary>
            internal override LocationTexture CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new LocationTexture(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of LocationTexture from a native pointer (see LocationTexture::LocationTextureFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static LocationTextureFactory Factory
        {
            get 
            {
                // The field is read once into a local so the null test and the return see the same
                // value.
                LocationTextureFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // Only the first callers take the lock; the second null check inside it makes
                    // sure a single factory is created even when threads race.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new LocationTextureFactory();                                        
                    theInstance = factoryInstance;
                    
                    // The lock is released without try/finally, so an exception from the factory
                    // constructor would leave it held.
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over the native handle; it must be non-zero, and the finalizer releases it.
        /// </summary>
        internal LocationTexture(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Releases the native object once when the wrapper is collected; zeroing the field means a
        /// second run makes no further release.
        /// </summary>
        ~LocationTexture()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.LocationTexture_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static LocationTextureFactory factoryInstance = null;
        /// <summary>
        /// Static, so every thread shares it with the factory field it guards.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
