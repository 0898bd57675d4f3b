/*
 * Wraps a native safety barrier with three string fields (system, transformation, profile), a
 * barrier type, and linked Data_Base, Data_Base_Object and Data_Autocad objects, and offers static
 * import and export of barrier arrays to a CSV location. Getters read from Djinee by instance and
 * keep the wrapper alive for the call. The nested factory builds a barrier from all seven values.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_Safetybarrier
	{
		
		/// <summary>
		/// Native handle; zero means nothing to release.
		/// </summary>
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_Safetybarrier(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Releases the handle once, then zeroes it so a repeat call does nothing.
		/// </summary>
		~Data_Safetybarrier()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_Safetybarrier_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public UString GetSystem()
		{
			nint temp = Djinee.Data_Safetybarrier_GetSystem(instance);
			// A zero pointer yields null, and anything else a new UString wrapper.
			UString result = System.IntPtr.Zero != temp ? new UString(temp) : null;
			GC.KeepAlive(this);
			return result;
		}
		
		public static bool TryImport(out Array_Data_Safetybarrier aimSafetybarriers, Location csvFile)
		{
			
			// The array is created first so aimSafetybarriers is set even if the import fails;
			// csvFile must not be null.
			aimSafetybarriers = Array_Data_Safetybarrier.Factory.Get();
			nint tempInstance = aimSafetybarriers.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Safetybarrier_TryImport_Array_Data_Safetybarrier_Location(ref tempInstance, tmp1);
			GC.KeepAlive(aimSafetybarriers);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		/// <summary>
		/// Passes both handles to Djinee and returns its success flag; neither argument may be
		/// null.
		/// </summary>
		public static bool TryExport(Array_Data_Safetybarrier safetybarriers, Location csvFile)
		{
			nint tmp0 = safetybarriers.instance;
			nint tmp1 = csvFile.instance;
			bool result = Djinee.Data_Safetybarrier_TryExport_Array_Data_Safetybarrier_Location(tmp0, tmp1);
			GC.KeepAlive(safetybarriers);
			GC.KeepAlive(csvFile);
			return result;
		}
		
		public UString GetTransformation()
		{
			nint temp = Djinee.Data_Safetybarrier_GetTransformation(instance);
			UString result = System.IntPtr.Zero != temp ? new UString(temp) : null;
			GC.KeepAlive(this);
			return result;
		}
		
		public UString GetProfile()
		{
			nint temp = Djinee.Data_Safetybarrier_GetProfile(instance);
			UString result = System.IntPtr.Zero != temp ? new UString(temp) : null;
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Base GetBase()
		{
			nint temp = Djinee.Data_Safetybarrier_GetBase(instance);
			Data_Base result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				// The base factory wraps the handle, and if it sets the flag, the reference from
				// Data_Safetybarrier_GetBase is released just after.
				result = Data_Base.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Base_Release(temp);
				}
			} else {
				result = null;
			}
			// Comes after the wrapping, so instance stays valid through the native call.
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Base_Object GetBaseObject()
		{
			nint temp = Djinee.Data_Safetybarrier_GetBaseObject(instance);
			Data_Base_Object result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_Base_Object.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_Base_Object_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_Autocad GetAutocad()
		{
			nint temp = Djinee.Data_Safetybarrier_GetAutocad(instance);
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
		
		public SafetyBarrierType GetBarrierType()
		{
			int tempResult = Djinee.Data_Safetybarrier_GetBarrierType(instance);
			// No validation is done, so an int with no SafetyBarrierType member is returned as is.
			SafetyBarrierType result = (SafetyBarrierType)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		
		/// <summary>
		/// One lazily made factory; repeating the null check under the write lock keeps concurrent
		/// first callers from creating two.
		/// </summary>
		public static Data_SafetybarrierFactory Factory {
			get {
				
				Data_SafetybarrierFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_SafetybarrierFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_SafetybarrierFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_SafetybarrierFactory : DjineeFactory<Data_Safetybarrier>
		{
			/// <summary>
			/// DataBase, baseObject and autocad may be null, but the three strings must not be,
			/// because their handles are read directly.
			/// </summary>
			public Data_Safetybarrier Get(Data_Base dataBase, Data_Base_Object baseObject, Data_Autocad autocad, UString transformation, UString system, UString profile, SafetyBarrierType barrierType)
			{
				
				nint tmp0 = dataBase != null ? dataBase.instance : System.IntPtr.Zero;
				nint tmp1 = baseObject != null ? baseObject.instance : System.IntPtr.Zero;
				nint tmp2 = autocad != null ? autocad.instance : System.IntPtr.Zero;
				nint tmp3 = transformation.instance;
				nint tmp4 = system.instance;
				nint tmp5 = profile.instance;
				// Passed as its underlying int, the same form that GetBarrierType casts back.
				int tmp6 = (int)barrierType;
				nint tempResult = Djinee.Data_Safetybarrier_Factory_Get_Data_Base_Data_Base_Object_Data_Autocad_UString_UString_UString_SafetyBarrierType(tmp0, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6);
				Data_Safetybarrier result;
				// Zero from native code means no barrier was built, and null is returned.
				if (System.IntPtr.Zero != tempResult) {
					bool tempManaged = false;
					result = Data_Safetybarrier.Factory.Get(out tempManaged, tempResult);
					
					if (tempManaged) {
						Djinee.Data_Safetybarrier_Release(tempResult);
					}
				} else {
					result = null;
				}
				// Keeps each argument alive past the native call, so no finalizer frees a handle
				// still in use.
				if (dataBase != null) {
					GC.KeepAlive(dataBase);
				}
				if (baseObject != null) {
					GC.KeepAlive(baseObject);
				}
				if (autocad != null) {
					GC.KeepAlive(autocad);
				}
				GC.KeepAlive(transformation);
				GC.KeepAlive(system);
				GC.KeepAlive(profile);
				return result;
			}
			
			internal override Data_Safetybarrier CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_Safetybarrier(native);
			}
		}
	}
}
