#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Encapsulates the 'Transparency' element of a pet material.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetMaterialDataTransparency
    {
        /// <summary>
        /// Check if this object is an instance of PetMaterialData or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetMaterialData or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool IsType_PetMaterialData()
		{
			// The native call uses the handle, so KeepAlive after it keeps this wrapper and its
			// handle alive until it returns.
			bool theResult = Djinee.PetMaterialDataTransparency_IsType_PetMaterialData(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get up-casted pointer as PetMaterialData* type. If this object is not an instance of PetMaterialData or any of its derivatives, this function returns a nullptr.
        /// </summary>
        /// <returns>This object as a pointer to PetMaterialData type. If this object is not an instance of PetMaterialData or any of its derivatives, a nullptr is returned.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetMaterialData AsType_PetMaterialData()
		{
			// Resolved through the shared PetMaterialData factory so one native object keeps one
			// wrapper.
			System.IntPtr theResult = Djinee.PetMaterialDataTransparency_AsType_PetMaterialData(instance);
			PetMaterialData theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// For a reused wrapper, the extra reference returned by the cast call is given back.
				theManagedResult = PetMaterialData.Factory.Get(out found, theResult);
				if (found)
				{
					Djinee.PetMaterialData_Release(theResult);
				}
			}
			// After all native work, so the handle cannot be released mid-call.
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get the normalized transparency value in range of `[0..1]`.
        /// </summary>
        /// <returns>Normalized transparency value.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public double GetTransparency()
		{
			// The documented range is 0 to 1; the value is passed back without any checking here.
			double theResult = Djinee.PetMaterialDataTransparency_GetTransparency(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetMaterialDataTransparency type from a native pointer.
        /// </summary>
        public class PetMaterialDataTransparencyFactory : DjineeFactory<PetMaterialDataTransparency>
        {
            /// <summary>
            /// The factory hands over only non-zero pointers; the assert checks it.
            /// </summary>
            internal override PetMaterialDataTransparency CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetMaterialDataTransparency(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetMaterialDataTransparency from a native pointer (see PetMaterialDataTransparency::PetMaterialDataTransparencyFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static PetMaterialDataTransparencyFactory Factory
        {
            get 
            {
                // The static field is read once so the check and the return agree.
                PetMaterialDataTransparencyFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The double null check under the write lock makes sure a single factory
                    // instance is stored.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetMaterialDataTransparencyFactory();                                        
                    theInstance = factoryInstance;
                    
                    // This lock release is not in a finally block.
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero native handle that the finalizer releases.
        /// </summary>
        internal PetMaterialDataTransparency(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// The handle is released once, then zeroed so a repeat run releases nothing.
        /// </summary>
        ~PetMaterialDataTransparency()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetMaterialDataTransparency_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetMaterialDataTransparencyFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
