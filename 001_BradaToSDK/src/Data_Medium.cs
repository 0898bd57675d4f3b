/*
 * Wraps a native medium: static import and export move arrays of media between Djinee and a CSV
 * location, getters read enums, a material string and eight linked sub-objects, and the nested
 * factory builds a medium from all of these. Object getters call Djinee with instance, turn a zero
 * result into null and otherwise wrap it through that class's own Factory.Get. When that call sets
 * its out flag, the native reference just received is released here. Each getter keeps this
 * wrapper alive until its native call is done.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_Medium
	{
		
		/// <summary>
		/// Native handle owned by this wrapper; zero means nothing to release.
		/// </summary>
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_Medium(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Runs on collection; the zero check and reset mean the handle is released at most once.
		/// </summary>
		~Data_Medium()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_Medium_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public static bool TryImport(out Array_Data_Medium aimMediums, Location csvFile)
		{
			
			// The array is obtained before the import, so aimMediums is assigned even when the
			// native call returns false; csvFile must be non-null.
			aimMediums = Array_Data_Medium.Factory.Get();
			nint tempInstance = aimMediums.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Medium_TryImport_Array_Data_Medium_Location(ref tempInstance, tmp1);
			GC.KeepAlive(aimMediums);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		/// <summary>
		/// Returns the native success flag; neither argument may be null, because both are
		/// dereferenced for their handles.
		/// </summary>
		public static bool TryExport(Array_Data_Medium mediums, Location csvFile)
		{
			nint tmp0 = mediums.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Medium_TryExport_Array_Data_Medium_Location(tmp0, tmp1);
			GC.KeepAlive(mediums);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		public MediumType GetMedType()
		{
			int tempResult = Djinee.Data_Medium_GetMedType(instance);
			// The int from Djinee is cast without validation, so a value with no matching
			// MediumType member still comes back as that number.
			MediumType result = (MediumType)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public MediumCategory GetCategory()
		{
			int tempResult = Djinee.Data_Medium_GetCategory(instance);
			MediumCategory result = (MediumCategory)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public MediumHolderType GetHolderType()
		{
			int tempResult = Djinee.Data_Medium_GetHolderType(instance);
			MediumHolderType result = (MediumHolderType)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public UString GetMedMaterial()
		{
			nint temp = Djinee.Data_Medium_GetMedMaterial(instance);
			// A zero pointer means there is no material and gives null; otherwise the pointer is
			// wrapped in a new UString.
			UString result = System.IntPtr.Zero != temp ? new UString(temp) : null;
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Base GetBase()
		{
			nint temp = Djinee.Data_Medium_GetBase(instance);
			Data_Base result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				// The sub-object factory wraps the handle, and the flag it sets decides whether
				// the reference returned by Data_Medium_GetBase is released just below.
				result = Data_Base.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Base_Release(temp);
				}
			} else {
				result = null;
			}
			// Placed after the wrapping so the finalizer cannot release instance while the native
			// call or the wrap is in progress.
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_LO_SiteDefinition GetSiteDefinition()
		{
			nint temp = Djinee.Data_Medium_GetSiteDefinition(instance);
			Data_LO_SiteDefinition result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_LO_SiteDefinition.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_LO_SiteDefinition_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_LO_HeightDefinition GetHeightDefinition()
		{
			nint temp = Djinee.Data_Medium_GetHeightDefinition(instance);
			Data_LO_HeightDefinition result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_LO_HeightDefinition.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_LO_HeightDefinition_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Reference GetReference()
		{
			nint temp = Djinee.Data_Medium_GetReference(instance);
			Data_Reference result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Reference.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Reference_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Profile GetProfile()
		{
			nint temp = Djinee.Data_Medium_GetProfile(instance);
			Data_Profile result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Profile.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Profile_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Route GetRoute()
		{
			nint temp = Djinee.Data_Medium_GetRoute(instance);
			Data_Route result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Route.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Route_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Bundle GetBundle()
		{
			nint temp = Djinee.Data_Medium_GetBundle(instance);
			Data_Bundle result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Bundle.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Bundle_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Autocad GetAutocad()
		{
			nint temp = Djinee.Data_Medium_GetAutocad(instance);
			Data_Autocad result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Autocad.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Autocad_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		
		/// <summary>
		/// Lazily creates one shared factory; the second null check under the write lock stops two
		/// first callers from creating two factories.
		/// </summary>
		public static Data_MediumFactory Factory {
			get {
				
				Data_MediumFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_MediumFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_MediumFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_MediumFactory : DjineeFactory<Data_Medium>
		{
			/// <summary>
			/// Builds a native medium. The eight object parameters may be null, but material must
			/// not be, because its instance is read directly.
			/// </summary>
			public Data_Medium Get(Data_Base dataBase, Data_LO_SiteDefinition site, Data_LO_HeightDefinition height, Data_Reference reference, Data_Profile profile, Data_Route route, Data_Bundle bundle, Data_Autocad autocad, MediumType mediumType, MediumCategory mediumCategory, MediumHolderType holderType, UString material)
			{
				
				// Null object arguments become zero handles for the native call.
				nint tmp0 = dataBase != null ? dataBase.instance : System.IntPtr.Zero;
				nint tmp1 = site != null ? site.instance : System.IntPtr.Zero;
				nint tmp2 = height != null ? height.instance : System.IntPtr.Zero;
				nint tmp3 = reference != null ? reference.instance : System.IntPtr.Zero;
				nint tmp4 = profile != null ? profile.instance : System.IntPtr.Zero;
				nint tmp5 = route != null ? route.instance : System.IntPtr.Zero;
				nint tmp6 = bundle != null ? bundle.instance : System.IntPtr.Zero;
				nint tmp7 = autocad != null ? autocad.instance : System.IntPtr.Zero;
				// Enum values pass as their underlying ints, matching the casts back in the enum
				// getters, so the values round-trip.
				int tmp8 = (int)mediumType;
				int tmp9 = (int)mediumCategory;
				int tmp10 = (int)holderType;
				nint tmp11 = material.instance;
				nint tempResult = Djinee.Data_Medium_Factory_Get_Data_Base_Data_LO_SiteDefinition_Data_LO_HeightDefinition_Data_Reference_Data_Profile_Data_Route_Data_Bundle_Data_Autocad_MediumType_MediumCategory_MediumHolderType_UString(tmp0, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6, tmp7, tmp8, tmp9, tmp10, tmp11);
				Data_Medium result;
				// A zero result means the native side built nothing, and the caller gets null.
				if (System.IntPtr.Zero != tempResult) {
					bool tempManaged = false;
					result = Data_Medium.Factory.Get(out tempManaged, tempResult);
					
					if (tempManaged) {
						Djinee.Data_Medium_Release(tempResult);
					}
				} else {
					result = null;
				}
				// Each non-null argument is kept alive until here, after both the native call and
				// the wrapping, so no finalizer can release a handle that native code is still
				// reading.
				if (dataBase != null) {
					GC.KeepAlive(dataBase);
				}
				if (site != null) {
					GC.KeepAlive(site);
				}
				if (height != null) {
					GC.KeepAlive(height);
				}
				if (reference != null) {
					GC.KeepAlive(reference);
				}
				if (profile != null) {
					GC.KeepAlive(profile);
				}
				if (route != null) {
					GC.KeepAlive(route);
				}
				if (bundle != null) {
					GC.KeepAlive(bundle);
				}
				if (autocad != null) {
					GC.KeepAlive(autocad);
				}
				GC.KeepAlive(material);
				return result;
			}
			
			/// <summary>
			/// Called by the base factory to wrap a handle; the assert rejects a zero handle.
			/// </summary>
			internal override Data_Medium CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_Medium(native);
			}
		}
	}
}
