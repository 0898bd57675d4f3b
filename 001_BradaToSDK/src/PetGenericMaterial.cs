#define CSHARP_FILECHANGE

using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Derivative class of PetMaterial for encapsulating a generic material.
    /// </summary>
    /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
    /// <since>1.0</since>
    public class PetGenericMaterial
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
			Djinee.PetGenericMaterial_AddData_PetMaterialData(instance, _native_data);
			System.GC.KeepAlive(this);
			// Keeps the data wrapper alive so its handle stays valid through the native call.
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
			// Only tests for the element; the matching GetData call returns null when it is
			// missing.
			bool theResult = Djinee.PetGenericMaterial_ContainsData_PetMaterialDataColor(instance);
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
			bool theResult = Djinee.PetGenericMaterial_ContainsData_PetMaterialDataAlpha(instance);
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
			bool theResult = Djinee.PetGenericMaterial_ContainsData_PetMaterialDataTransparency(instance);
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
			// The material owns this element natively, so the wrapper depends on the material
			// being alive.
			System.IntPtr theResult = Djinee.PetGenericMaterial_GetData_PetMaterialDataColor(instance);
			PetMaterialDataColor theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				// Resolved through the shared factory so repeated lookups give the same wrapper.
				theManagedResult = PetMaterialDataColor.Factory.Get(out found, theResult);
				if (found)
				{
					// Only when this call reused an existing wrapper is the getter's reference
					// released, so the count stays balanced.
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
			System.IntPtr theResult = Djinee.PetGenericMaterial_GetData_PetMaterialDataAlpha(instance);
			PetMaterialDataAlpha theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataAlpha.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference when the wrapper is reused.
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
			System.IntPtr theResult = Djinee.PetGenericMaterial_GetData_PetMaterialDataTransparency(instance);
			PetMaterialDataTransparency theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterialDataTransparency.Factory.Get(out found, theResult);
				if (found)
				{
					// Releases the getter's reference when the wrapper is reused.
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
			bool theResult = Djinee.PetGenericMaterial_IsType_PetMaterial(instance);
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
			// The upcast pointer goes through the PetMaterial factory rather than wrapping this
			// object.
			System.IntPtr theResult = Djinee.PetGenericMaterial_AsType_PetMaterial(instance);
			PetMaterial theManagedResult = null;
			if (System.IntPtr.Zero != theResult)
			{
				bool found = false;
				theManagedResult = PetMaterial.Factory.Get(out found, theResult);
				if (found)
				{
					// For a reused wrapper, the cast call's extra reference is given back.
					Djinee.PetMaterial_Release(theResult);
				}
			}
			System.GC.KeepAlive(this);
			return theManagedResult;
        }

        /// <summary>
        /// Factory helper to get a proper managed object of PetGenericMaterial type from a native pointer.
        /// </summary>
        public class PetGenericMaterialFactory : DjineeFactory<PetGenericMaterial> 
        {
			/// <summary>
			/// Create a new instance of PetGenericMaterial. Returned object is auto-destroyed when there are no references to it.
			/// </summary>
			/// <param name="name">The name for the receiver.</param>
			/// <returns>A pointer to the new instance of PetGenericMaterial.</returns>
			public PetGenericMaterial Get(UString name)
			{
				// A null name throws NullReferenceException here, before any native call.
				System.IntPtr _native_name = name.instance;
				// Native code creates the material; a zero result means creation failed, and null
				// is returned.
				System.IntPtr theResult = Djinee.PetGenericMaterial_Factory_Get_UString(_native_name);
				PetGenericMaterial theManagedResult = null;
				if (System.IntPtr.Zero != theResult)
				{
					bool found = false;
					// Calls back through the static Factory rather than this instance; both are
					// the same single factory.
					theManagedResult = PetGenericMaterial.Factory.Get(out found, theResult);
					if (found)
					{
						// Releases the creation reference when an existing wrapper was reused, leaving the
						// wrapper's finalizer as the remaining owner.
						Djinee.PetGenericMaterial_Release(theResult);
					}
				}
				// Keeps the name wrapper alive until native code has read its handle.
				System.GC.KeepAlive(name);
				return theManagedResult;
			}
            /// <summary>
            /// Called only with non-zero pointers; the assert checks it.
            /// </summary>
            internal override PetGenericMaterial CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PetGenericMaterial(native);
            }
        }

        /// <summary>
        /// The factory helper that can be used to get a proper managed object of PetGenericMaterial from a native pointer (see PetGenericMaterial::PetGenericMaterialFactory).
        /// </summary>
        /// <version>BAGEL_PUBLIC_RELEASE_SCRUM_VERSION, BAGEL_RELEASE_TIMESTAMP</version>
        /// <since>1.0</since>
        public static PetGenericMaterialFactory Factory
        {
            get 
            {
                // A single read keeps the check and the return consistent.
                PetGenericMaterialFactory theInstance = factoryInstance;
                if (theInstance == null)
                {
                    // The second check under the lock makes sure only one factory is created.
                    locker.EnterWriteLock();
                    
                    if (factoryInstance == null) factoryInstance = new PetGenericMaterialFactory();                                        
                    theInstance = factoryInstance;
                    
                    locker.ExitWriteLock();
                }

                return theInstance;
            }
        }

        /// <summary>
        /// Takes over a non-zero handle that the finalizer releases.
        /// </summary>
        internal PetGenericMaterial(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        internal System.IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Releases once on collection; the zeroed field blocks a repeat.
        /// </summary>
        ~PetGenericMaterial()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.PetGenericMaterial_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static PetGenericMaterialFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
