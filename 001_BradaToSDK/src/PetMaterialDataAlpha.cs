#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Encapsulates the 'Alpha' element of a pet material.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetMaterialDataAlpha
    {
        /// <summary>
        /// Returns true if this `PetMaterialDataAlpha` uses a pet texture to modify the alpha.
        /// </summary>
        /// <returns>True if this object is configured to use a texture.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool HasTexture()
		{
			// KeepAlive after the native call stops the finalizer from releasing the handle while
			// it is in use.
			bool theResult = Djinee.PetMaterialDataAlpha_HasTexture(instance);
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
			bool theResult = Djinee.PetMaterialDataAlpha_IsType_PetMaterialData(instance);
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
			// The upcast pointer goes through the shared PetMaterialData factory, so one native
			// object keeps one wrapper.
			System.IntPtr theResult = Djinee.PetMaterialDataAlpha_AsType_PetMaterialData(instance);
			PetMaterialData theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// If the factory reused an existing wrapper, the cast call's extra reference is released
				// so the count stays balanced.
				theManagedResult = PetMaterialData.Factory.Get(out found, theResult);
				if (found)
				{
					Djinee.PetMaterialData_Release(theResult);
				}
			}
			// After every native step, so the wrapper stays alive for the whole method.
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Color to target.
        /// </summary>
        /// <returns>Pointer to a `Color4` object if `HasTexture()` returns false, otherwise nullptr.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public Color4 GetColor()
		{
			// Per the documented contract, this gives a color only when HasTexture is false;
			// otherwise a zero pointer comes back and maps to null.
			System.IntPtr theResult = Djinee.PetMaterialDataAlpha_GetColor(instance);
			Color4 theManagedResult = System.IntPtr.Zero != theResult ? new Color4(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get the tolerance of the source, in `[0..1]` normalized range.
        /// </summary>
        /// <returns>Pointer to a `Color4` object if `HasTexture()` returns false, otherwise nullptr.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public Color4 GetColorDelta()
		{
			// Like GetColor, this returns null when a texture is used in place of a color.
			System.IntPtr theResult = Djinee.PetMaterialDataAlpha_GetColorDelta(instance);
			Color4 theManagedResult = System.IntPtr.Zero != theResult ? new Color4(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Texture source to use for alpha masking.
        /// </summary>
        /// <returns>Pointer to a `Location` object if `HasTexture()` returns true, otherwise nullptr.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public Location GetTexture()
		{
			// Gives a Location only when HasTexture is true; a zero pointer maps to null.
			System.IntPtr theResult = Djinee.PetMaterialDataAlpha_GetTexture(instance);
			Location theManagedResult = System.IntPtr.Zero != theResult ? new Location(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get the flag indicating that the texture used in masking is stored in the alpha channel.
        /// </summary>
        /// <returns>True if the alpha channel of the texture should be used for masking, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool UseTextureAlphaChannel()
		{
			// A flag read; it says which channel of the texture is used for masking.
			bool theResult = Djinee.PetMaterialDataAlpha_UseTextureAlphaChannel(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get the flag indicating whether the alpha masking should be inverted.
        /// </summary>
        /// <returns>True if the alpha channel should be inverted before application.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.2</since>
        public bool GetInvertColor()
		{
			// Documented as added in 1.2; a plain flag read.
			bool theResult = Djinee.PetMaterialDataAlpha_GetInvertColor(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get the flag indicating whether the alpha masking should be smoothed.
        /// </summary>
        /// <returns>True if the alpha channel should be smoothed before masking.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.2</since>
        public bool GetSmoothAlpha()
		{
			bool theResult = Djinee.PetMaterialDataAlpha_GetSmoothAlpha(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetMaterialDataAlpha type from a native pointer.
        /// </summary>
        public class PetMaterialDataAlphaFactory : DjineeFactory<PetMaterialDataAlpha> 
        {
            /// <summary>
            /// Called only with non-zero pointers; the assert guards that.
            /// </summary>
            internal override PetMaterialDataAlpha CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetMaterialDataAlpha(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetMaterialDataAlpha from a native pointer (see PetMaterialDataAlpha::PetMaterialDataAlphaFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static PetMaterialDataAlphaFactory Factory
        {
            get 
            {
                // A single read keeps the null test and the return using the same factory.
                PetMaterialDataAlphaFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The second check under the lock makes sure only one factory is built when
                    // threads race.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetMaterialDataAlphaFactory();                                        
                    theInstance = factoryInstance;
                    
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero handle that the finalizer releases.
        /// </summary>
        internal PetMaterialDataAlpha(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Releases the native object once; the zeroed field blocks a second release.
        /// </summary>
        ~PetMaterialDataAlpha()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetMaterialDataAlpha_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetMaterialDataAlphaFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
