#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Abstract appearance of a pet.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetMaterial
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
			Djinee.PetMaterial_AddData_PetMaterialData(instance, _native_data);
			System.GC.KeepAlive(this);
			// Keeps the data wrapper alive through the call so its finalizer cannot release the
			// handle native code is reading.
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
			// Only asks whether the element is present; calling GetData_PetMaterialDataColor tells
			// the same by returning null.
			bool theResult = Djinee.PetMaterial_ContainsData_PetMaterialDataColor(instance);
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
			bool theResult = Djinee.PetMaterial_ContainsData_PetMaterialDataAlpha(instance);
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
			bool theResult = Djinee.PetMaterial_ContainsData_PetMaterialDataTransparency(instance);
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
			// The material owns the returned element natively, so the wrapper is only valid while
			// the material lives.
			System.IntPtr theResult = Djinee.PetMaterial_GetData_PetMaterialDataColor(instance);
			PetMaterialDataColor theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// Resolved through the PetMaterialDataColor factory so repeated lookups share one
				// wrapper.
				theManagedResult = PetMaterialDataColor.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the reference from the getter when an existing wrapper was reused, so that
					// wrapper's finalizer makes the matching single release.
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
			// Same ownership as the color element: the wrapper refers into this material.
			System.IntPtr theResult = Djinee.PetMaterial_GetData_PetMaterialDataAlpha(instance);
			PetMaterialDataAlpha theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataAlpha.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference only when an existing wrapper was reused.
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
			// A zero result means no transparency element is set, and the method returns null.
			System.IntPtr theResult = Djinee.PetMaterial_GetData_PetMaterialDataTransparency(instance);
			PetMaterialDataTransparency theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataTransparency.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference only when this call reused an existing wrapper.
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
			bool theResult = Djinee.PetMaterial_IsType_PetMaterial(instance);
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
			// The cast result goes through this class's own factory, so a wrapper already cached
			// for that pointer may come back instead of this object.
			System.IntPtr theResult = Djinee.PetMaterial_AsType_PetMaterial(instance);
			PetMaterial theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = Factory.Get(out found, theResult);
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
        /// Check if this object is an instance of PetGenericMaterial or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetGenericMaterial or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public bool IsType_PetGenericMaterial()
		{
			bool theResult = Djinee.PetMaterial_IsType_PetGenericMaterial(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get up-casted pointer as PetGenericMaterial* type. If this object is not an instance of PetGenericMaterial or any of its derivatives, this function returns a nullptr.
        /// </summary>
        /// <returns>This object as a pointer to PetGenericMaterial type. If this object is not an instance of PetGenericMaterial or any of its derivatives, a nullptr is returned.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public PetGenericMaterial AsType_PetGenericMaterial()
		{
			// A zero result, for a material of another type, gives null.
			System.IntPtr theResult = Djinee.PetMaterial_AsType_PetGenericMaterial(instance);
			PetGenericMaterial theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetGenericMaterial.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the cast call's extra reference when the wrapper is reused.
					Djinee.PetGenericMaterial_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Check if this object is an instance of PetSolidColorMaterial or any of its derivatives. If not, this function is no-op.
        /// </summary>
        /// <returns>True if this object is an instance of PetSolidColorMaterial or any of its derivatives, false otherwise.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.4</since>
        public bool IsType_PetSolidColorMaterial()
		{
			bool theResult = Djinee.PetMaterial_IsType_PetSolidColorMaterial(instance);
			System.GC.KeepAlive(this);
			return theResult;
        }

        /// <summary>
        /// Get up-casted pointer as PetSolidColorMaterial* type. If this object is not an instance of PetSolidColorMaterial or any of its derivatives, this function returns a nullptr.
        /// </summary>
        /// <returns>This object as a pointer to PetSolidColorMaterial type. If this object is not an instance of PetSolidColorMaterial or any of its derivatives, a nullptr is returned.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.4</since>
        public PetSolidColorMaterial AsType_PetSolidColorMaterial()
		{
			// A zero result gives null; the pointer is resolved through the PetSolidColorMaterial
			// factory.
			System.IntPtr theResult = Djinee.PetMaterial_AsType_PetSolidColorMaterial(instance);
			PetSolidColorMaterial theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetSolidColorMaterial.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the cast call's extra reference when the wrapper is reused.
					Djinee.PetSolidColorMaterial_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Get the name of this material.
        /// </summary>
        /// <returns>A pointer to a constant string containing the material name. Note the pointer is valid as long as this instance is valid.</returns>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public UString GetName()
		{
			// The returned string points into this material and is only valid while the material
			// lives.
			System.IntPtr theResult = Djinee.PetMaterial_GetName(instance);
			UString theManagedResult = System.IntPtr.Zero != theResult ? new UString(theResult) : null;
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Set a new name for this material.
        /// </summary>
        /// <param name="newName">A pointer to a `UString` object containing the new material name.</param>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public void SetName(UString newName)
		{
			// Unlike AddData, a null name is not checked and throws NullReferenceException here.
			System.IntPtr _native_newName = newName.instance;
			Djinee.PetMaterial_SetName_UString(instance, _native_newName);
			System.GC.KeepAlive(this);
			// Keeps the name wrapper alive until native code has read its handle.
			System.GC.KeepAlive(newName);
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetMaterial type from a native pointer.
        /// </summary>
        public class PetMaterialFactory : DjineeFactory<PetMaterial> 
        {
            internal override PetMaterial CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetMaterial(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetMaterial from a native pointer (see PetMaterial::PetMaterialFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static PetMaterialFactory Factory
        {
            get 
            {
                // A single read keeps the null test and the return consistent.
                PetMaterialFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The double null check under the write lock makes sure one factory is built
                    // even when threads race.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetMaterialFactory();                                        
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
        internal PetMaterial(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// The handle is released once, and zeroing it stops a second release.
        /// </summary>
        ~PetMaterial()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetMaterial_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetMaterialFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
