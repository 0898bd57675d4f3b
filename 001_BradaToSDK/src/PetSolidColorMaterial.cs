#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Derivative class of PetMaterial for encapsulating a pure color.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetSolidColorMaterial
    {
        /// <summary>
        /// Add a new data element to this pet material.
        /// </summary>
        /// <param name="data">New element to add.</param>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public void AddData(PetMaterialData data)
		{
			// A null argument is sent to native code as a zero pointer, with no managed check.
			System.IntPtr _native_data = data != null ? data.instance : System.IntPtr.Zero;
			Djinee.PetSolidColorMaterial_AddData_PetMaterialData(instance, _native_data);
			System.GC.KeepAlive(this);
			// Keeps the data wrapper alive through the native call that reads its handle.
			if(data != null) 
				System.GC.KeepAlive(data);
        }

        /// <summary>
        /// Check if the `PetMaterialDataColor` event is expected and configured.
        /// </summary>
        /// <returns>True if the material has expected behaviour on receiving this event, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool ContainsData_PetMaterialDataColor()
		{
			// Only tests for the element; GetData returns null when it is missing.
			bool theResult = Djinee.PetSolidColorMaterial_ContainsData_PetMaterialDataColor(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Check if the `PetMaterialDataAlpha` event is expected and configured.
        /// </summary>
        /// <returns>True if the material has expected behaviour on receiving this event, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool ContainsData_PetMaterialDataAlpha()
		{
			bool theResult = Djinee.PetSolidColorMaterial_ContainsData_PetMaterialDataAlpha(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Check if the `PetMaterialDataTransparency` event is expected and configured.
        /// </summary>
        /// <returns>True if the material has expected behaviour on receiving this event, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool ContainsData_PetMaterialDataTransparency()
		{
			bool theResult = Djinee.PetSolidColorMaterial_ContainsData_PetMaterialDataTransparency(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get access to the `PetMaterialDataColor` element stored in this material.
        /// </summary>
        /// <returns>A pointer to the event or nullptr if none is configured. Note that this object owns the event record, and it is destroyed when the the container material object is destroyed.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetMaterialDataColor GetData_PetMaterialDataColor()
		{
			// The element is owned by this material natively, so the wrapper depends on the
			// material staying alive.
			System.IntPtr theResult = Djinee.PetSolidColorMaterial_GetData_PetMaterialDataColor(instance);
			PetMaterialDataColor theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// Resolved through the shared factory so one native element keeps one wrapper.
				theManagedResult = PetMaterialDataColor.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference when the wrapper is reused, keeping the count
					// balanced.
					Djinee.PetMaterialDataColor_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get access to the `PetMaterialDataAlpha` element stored in this material.
        /// </summary>
        /// <returns>A pointer to the event or nullptr if none is configured. Note that this object owns the event record, and it is destroyed when the the container material object is destroyed.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetMaterialDataAlpha GetData_PetMaterialDataAlpha()
		{
			// Same ownership rule as the color element.
			System.IntPtr theResult = Djinee.PetSolidColorMaterial_GetData_PetMaterialDataAlpha(instance);
			PetMaterialDataAlpha theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataAlpha.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference when an existing wrapper was reused.
					Djinee.PetMaterialDataAlpha_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get access to the `PetMaterialDataTransparency` element stored in this material.
        /// </summary>
        /// <returns>A pointer to the event or nullptr if none is configured. Note that this object owns the event record, and it is destroyed when the the container material object is destroyed.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetMaterialDataTransparency GetData_PetMaterialDataTransparency()
		{
			// A zero pointer means no transparency element, and the method returns null.
			System.IntPtr theResult = Djinee.PetSolidColorMaterial_GetData_PetMaterialDataTransparency(instance);
			PetMaterialDataTransparency theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataTransparency.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference when an existing wrapper was reused.
					Djinee.PetMaterialDataTransparency_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Check if this object is an instance of PetMaterial or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetMaterial or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool IsType_PetMaterial()
		{
			bool theResult = Djinee.PetSolidColorMaterial_IsType_PetMaterial(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get up-casted pointer as PetMaterial* type. If this object is not an instance of PetMaterial or any of its derivatives, this function returns a nullptr.
        /// </summary>
        /// <returns>This object as a pointer to PetMaterial type. If this object is not an instance of PetMaterial or any of its derivatives, a nullptr is returned.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetMaterial AsType_PetMaterial()
		{
			// The upcast is resolved through the PetMaterial factory, not by wrapping this object
			// directly.
			System.IntPtr theResult = Djinee.PetSolidColorMaterial_AsType_PetMaterial(instance);
			PetMaterial theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterial.Factory.Get(out found, theResult);
				if (found)
				{
					// For a reused wrapper, the cast call's extra reference is released once.
					Djinee.PetMaterial_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetSolidColorMaterial type from a native pointer.
        /// </summary>
        public class PetSolidColorMaterialFactory : DjineeFactory<PetSolidColorMaterial> 
        {
            /// <summary>
            /// Called only with non-zero pointers; the assert checks it.
            /// </summary>
            internal override PetSolidColorMaterial CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetSolidColorMaterial(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetSolidColorMaterial from a native pointer (see PetSolidColorMaterial::PetSolidColorMaterialFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.4</since>
        public static PetSolidColorMaterialFactory Factory
        {
            get 
            {
                // A single read keeps the null test and the return consistent.
                PetSolidColorMaterialFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The double null check under the write lock makes sure one factory is built
                    // even when threads race.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetSolidColorMaterialFactory();                                        
                    theInstance = factoryInstance;
                    
                    // The lock is released without try/finally.
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero handle that the finalizer releases.
        /// </summary>
        internal PetSolidColorMaterial(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// The handle is released once on collection and then zeroed.
        /// </summary>
        ~PetSolidColorMaterial()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetSolidColorMaterial_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetSolidColorMaterialFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
