#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Encapsulates a very basic type of pet texture, using an image as the source.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class ImageTexture
    {
        /// <summary>
        /// Get the source image of the texture image.
        /// </summary>
        /// <returns>A pointer to the `ImageSource` object which is the source of the texture image data.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public ImageSource GetImage()
		{
			// The native call needs a live handle, so KeepAlive follows it.
			System.IntPtr theResult = Djinee.ImageTexture_GetImage(instance);
			// Zero maps to null because the wrapper constructor asserts a non-zero handle.
			ImageSource theManagedResult = System.IntPtr.Zero != theResult ? new ImageSource(theResult) : null;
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
			bool theResult = Djinee.ImageTexture_IsType_PetTexture(instance);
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
			// The cast pointer goes through the shared PetTexture factory, so one native object
			// keeps one wrapper.
			System.IntPtr theResult = Djinee.ImageTexture_AsType_PetTexture(instance);
			PetTexture theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// On a reused wrapper, the reference from the cast call is released at once, leaving
				// the native count as it was.
				theManagedResult = PetTexture.Factory.Get(out found, theResult);
				if (found)
				{
					Djinee.PetTexture_Release(theResult);
				}
			}
			// After every native step, so the finalizer cannot release the handle mid-call.
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of ImageTexture type from a native pointer.
        /// </summary>
        public class ImageTextureFactory : DjineeFactory<ImageTexture> 
        {
            /// <summary>
            /// The factory passes only non-zero pointers; the assert checks it.
            /// </summary>
            internal override ImageTexture CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new ImageTexture(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of ImageTexture from a native pointer (see ImageTexture::ImageTextureFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static ImageTextureFactory Factory
        {
            get 
            {
                // A single read keeps the null test and the return in agreement.
                ImageTextureFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // Checked twice, once outside the lock and once inside, so racing threads
                    // still build only one factory.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new ImageTextureFactory();                                        
                    theInstance = factoryInstance;
                    
                    // The lock is not released in a finally block, so a throwing constructor would
                    // leave it held.
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero native handle that the finalizer later releases.
        /// </summary>
        internal ImageTexture(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Runs once on collection; the handle is zeroed so no second release happens.
        /// </summary>
        ~ImageTexture()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.ImageTexture_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static ImageTextureFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
