#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Encapsulates the 'Color' element of a pet material.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetMaterialDataColor
    {
        /// <summary>
        /// Get the base color.
        /// </summary>
        /// <returns>Pointer to the `Color4` object containing the base color.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public Color4 GetColor()
		{
			// The handle is read by native code, so KeepAlive after the call keeps this wrapper
			// and its handle alive until it returns.
			System.IntPtr theResult = Djinee.PetMaterialDataColor_GetColor(instance);
			// Zero maps to null since the Color4 constructor is handed the raw pointer and a zero
			// pointer gets no wrapper.
			Color4 theManagedResult = System.IntPtr.Zero != theResult ? new Color4(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Returns true if this `PetMaterialDataColor` uses a pet texture to modify the color.
        /// </summary>
        /// <returns>True if this object is configured to use a texture.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool HasTexture()
		{
			bool theResult = Djinee.PetMaterialDataColor_HasTexture(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get the pet texture object if set.
        /// </summary>
        /// <returns>Pointer to the `PetTexture` object if it is set, nullptr otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetTexture GetTexture()
		{
			// The texture comes back as a raw pointer and goes through the shared PetTexture
			// factory, so repeated calls for one texture give the same wrapper.
			System.IntPtr theResult = Djinee.PetMaterialDataColor_GetTexture(instance);
			PetTexture theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// The out flag tells whether the wrapper already existed; only then is the
				// reference from the native getter given back.
				theManagedResult = PetTexture.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the reference the native getter added, so the existing wrapper's
					// finalizer is the only owner of a matching release.
					Djinee.PetTexture_Release(theResult);
				}
			}
			// Kept after the factory step so the handle stays valid for the whole method.
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get the blend strength of the pet texture.
        /// </summary>
        /// <returns>The normalized strength.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public double GetTextureStrength()
		{
			// The native value is passed back unchanged, with no clamping here.
			double theResult = Djinee.PetMaterialDataColor_GetTextureStrength(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get the flag indicating whether illumination is disabled.
        /// </summary>
        /// <returns>True if the pet is configured to disable illumination.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool DisableIllumination()
		{
			// Reads a flag only; it changes nothing.
			bool theResult = Djinee.PetMaterialDataColor_DisableIllumination(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Check if this object is an instance of PetMaterialData or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetMaterialData or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool IsType_PetMaterialData()
		{
			bool theResult = Djinee.PetMaterialDataColor_IsType_PetMaterialData(instance);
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
			// The cast result is resolved through the PetMaterialData factory, not wrapped
			// directly, so each native object keeps one managed wrapper.
			System.IntPtr theResult = Djinee.PetMaterialDataColor_AsType_PetMaterialData(instance);
			PetMaterialData theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// On a reused wrapper, the extra native reference from the cast call is released
				// once.
				theManagedResult = PetMaterialData.Factory.Get(out found, theResult);
				if (found)
				{
					Djinee.PetMaterialData_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetMaterialDataColor type from a native pointer.
        /// </summary>
        public class PetMaterialDataColorFactory : DjineeFactory<PetMaterialDataColor> 
        {
            /// <summary>
            /// The factory calls this only with a non-zero pointer, as the assert checks.
            /// </summary>
            internal override PetMaterialDataColor CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetMaterialDataColor(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetMaterialDataColor from a native pointer (see PetMaterialDataColor::PetMaterialDataColorFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static PetMaterialDataColorFactory Factory
        {
            get 
            {
                // A single read of the static field keeps the test and the return consistent.
                PetMaterialDataColorFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The double null check under the write lock makes sure only one factory is
                    // ever stored.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetMaterialDataColorFactory();                                        
                    theInstance = factoryInstance;
                    
                    // No try/finally guards this release of the lock.
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero native handle that the finalizer releases.
        /// </summary>
        internal PetMaterialDataColor(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Releases the handle once, then zeroes it so a repeat run does nothing.
        /// </summary>
        ~PetMaterialDataColor()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetMaterialDataColor_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetMaterialDataColorFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
