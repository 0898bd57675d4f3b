/*
 * Wraps three native vehicle configurations (a rail vehicle, a train and a tram), each around one
 * handle in instance. Each class sets a category by index or, through TrySetCategoryByName, by a
 * UString. It also sets velocity, day and night counts and special sounds, forwarding plain values
 * to Djinee calls. Train and tram configs are created by their factories from a SonicConstants and
 * can be viewed as a SonicRailVehicleConfig. The rail class has no public Get and offers casts to
 * train or tram. Each class keeps its own lazily created factory and finalizer release.
 */
using System;
namespace BradaTo.SDK 
{
	public class SonicRailVehicleConfig
	{
		#region methods 
		
		/// <summary>
		/// category is forwarded unchanged; no range check happens on the managed side.
		/// </summary>
		public  void  SetCategory(int category)
		{
			Djinee.SonicRailVehicleConfig_SetCategory_IndexT(this.instance, category); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// Returns the native call's bool as is; categoryName is dereferenced without a null check,
		/// so null throws NullReferenceException.
		/// </summary>
		public  bool  TrySetCategoryByName(UString categoryName)
		{
			IntPtr categoryName__ = categoryName.instance;
			bool ret = Djinee.SonicRailVehicleConfig_TrySetCategoryByName_UString(this.instance, categoryName__); 
			GC.KeepAlive(this); 
			// categoryName is pinned too, since its handle is read during the call.
			GC.KeepAlive(categoryName); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		/// <summary>
		/// velocity is passed through as a double with no managed check.
		/// </summary>
		public  void  SetVelocity(double velocity)
		{
			Djinee.SonicRailVehicleConfig_SetVelocity_Float64(this.instance, velocity); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// SetNumDay and SetNumNight take doubles, so a fractional count such as 12.5 reaches the
		/// native call unchanged.
		/// </summary>
		public  void  SetNumDay(double numDay)
		{
			Djinee.SonicRailVehicleConfig_SetNumDay_Float64(this.instance, numDay); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetNumNight(double numNight)
		{
			Djinee.SonicRailVehicleConfig_SetNumNight_Float64(this.instance, numNight); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// Each call adds one sound with its reduction flag; nothing here filters duplicates, so
		/// passing the same index twice makes two native calls.
		/// </summary>
		public  void  AddSpecialSound(int index, bool reduction)
		{
			Djinee.SonicRailVehicleConfig_AddSpecialSound_IndexT_bool(this.instance, index, reduction); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// The answer comes only from the native call; the managed class does not track its kind.
		/// </summary>
		public  bool  IsType_SonicRailVehicleConfig()
		{
			bool ret = Djinee.SonicRailVehicleConfig_IsType_SonicRailVehicleConfig(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicRailVehicleConfig  AsType_SonicRailVehicleConfig()
		{
			// Even casting to its own type resolves the returned handle through the factory rather
			// than returning this.
			IntPtr funcRetVal__ = Djinee.SonicRailVehicleConfig_AsType_SonicRailVehicleConfig(this.instance); 
			BradaTo.SDK.SonicRailVehicleConfig csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicRailVehicleConfig.Factory.Get(out found, funcRetVal__); 
				// When the lookup reports found, the new handle is released instead of stored.
				if( found)
				{
					Djinee.SonicRailVehicleConfig_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicVehicleTrainConfig()
		{
			bool ret = Djinee.SonicRailVehicleConfig_IsType_SonicVehicleTrainConfig(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicVehicleTrainConfig  AsType_SonicVehicleTrainConfig()
		{
			// Returns null when the native cast gives a zero handle, so check the result or
			// IsType_SonicVehicleTrainConfig before use.
			IntPtr funcRetVal__ = Djinee.SonicRailVehicleConfig_AsType_SonicVehicleTrainConfig(this.instance); 
			BradaTo.SDK.SonicVehicleTrainConfig csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicVehicleTrainConfig.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					// Released through SonicVehicleTrainConfig_Release, paired with the target
					// class, not the rail config.
					Djinee.SonicVehicleTrainConfig_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicVehicleTramConfig()
		{
			bool ret = Djinee.SonicRailVehicleConfig_IsType_SonicVehicleTramConfig(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicVehicleTramConfig  AsType_SonicVehicleTramConfig()
		{
			// Same steps as the train cast, with tram functions and
			// SonicVehicleTramConfig.Factory.
			IntPtr funcRetVal__ = Djinee.SonicRailVehicleConfig_AsType_SonicVehicleTramConfig(this.instance); 
			BradaTo.SDK.SonicVehicleTramConfig csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicVehicleTramConfig.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					Djinee.SonicVehicleTramConfig_Release(funcRetVal__); 
				}
			}
			// Pinned after the lookup, so this handle outlives both the native call and the
			// resolution.
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public static SonicRailVehicleConfigFactory Factory { 
			get{
				SonicRailVehicleConfigFactory retval__ = SonicRailVehicleConfig.factoryInstance; 
				if ( null == retval__) {
					// The second null check under the write lock keeps racing first callers to one
					// factory.
					SonicRailVehicleConfig.locker.EnterWriteLock();
					if (null == SonicRailVehicleConfig.factoryInstance) {
						SonicRailVehicleConfig.factoryInstance = new SonicRailVehicleConfigFactory(); 
					
					}
					retval__ = factoryInstance;
					SonicRailVehicleConfig.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal SonicRailVehicleConfig(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~SonicRailVehicleConfig() 
		{
			// Releases the handle with this class's own release function, then zeroes it.
			if ( IntPtr.Zero != instance ) {
				Djinee.SonicRailVehicleConfig_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static SonicRailVehicleConfigFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// No public Get: rail vehicle configs here come from the AsType_SonicRailVehicleConfig
		/// lookups.
		/// </summary>
		public class SonicRailVehicleConfigFactory : DjineeFactory<SonicRailVehicleConfig>
		{
			#region internal_methods
			internal override SonicRailVehicleConfig CreateManaged(IntPtr native)
			{
			ILog.Assert(IntPtr.Zero != native); 
				return new SonicRailVehicleConfig(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
	public class SonicVehicleTrainConfig
	{
		#region methods 
		
		/// <summary>
		/// Same null rule as the rail config: a null categoryName throws before the native call.
		/// </summary>
		public  bool  TrySetCategoryByName(UString categoryName)
		{
			IntPtr categoryName__ = categoryName.instance;
			bool ret = Djinee.SonicVehicleTrainConfig_TrySetCategoryByName_UString(this.instance, categoryName__); 
			GC.KeepAlive(this); 
			GC.KeepAlive(categoryName); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		/// <summary>
		/// The setters below mirror the rail config's but call train-specific Djinee functions on
		/// this handle.
		/// </summary>
		public  void  SetCategory(int category)
		{
			Djinee.SonicVehicleTrainConfig_SetCategory_IndexT(this.instance, category); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetVelocity(double velocity)
		{
			Djinee.SonicVehicleTrainConfig_SetVelocity_Float64(this.instance, velocity); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetNumDay(double numDay)
		{
			Djinee.SonicVehicleTrainConfig_SetNumDay_Float64(this.instance, numDay); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetNumNight(double numNight)
		{
			Djinee.SonicVehicleTrainConfig_SetNumNight_Float64(this.instance, numNight); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// As with the rail config, each call adds one sound, and duplicates are sent as they come.
		/// </summary>
		public  void  AddSpecialSound(int index, bool reduction)
		{
			Djinee.SonicVehicleTrainConfig_AddSpecialSound_IndexT_bool(this.instance, index, reduction); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// Asks whether this train handle is also a rail vehicle config.
		/// </summary>
		public  bool  IsType_SonicRailVehicleConfig()
		{
			bool ret = Djinee.SonicVehicleTrainConfig_IsType_SonicRailVehicleConfig(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicRailVehicleConfig  AsType_SonicRailVehicleConfig()
		{
			// The result is wrapped by SonicRailVehicleConfig.Factory, so it belongs to a
			// different wrapper class than this train config.
			IntPtr funcRetVal__ = Djinee.SonicVehicleTrainConfig_AsType_SonicRailVehicleConfig(this.instance); 
			BradaTo.SDK.SonicRailVehicleConfig csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicRailVehicleConfig.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					// Released through SonicRailVehicleConfig_Release to match the returned type.
					Djinee.SonicRailVehicleConfig_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public static SonicVehicleTrainConfigFactory Factory { 
			get{
				SonicVehicleTrainConfigFactory retval__ = SonicVehicleTrainConfig.factoryInstance; 
				if ( null == retval__) {
					// Same lock-guarded first creation as the other factories.
					SonicVehicleTrainConfig.locker.EnterWriteLock();
					if (null == SonicVehicleTrainConfig.factoryInstance) {
						SonicVehicleTrainConfig.factoryInstance = new SonicVehicleTrainConfigFactory(); 
					
					}
					retval__ = factoryInstance;
					SonicVehicleTrainConfig.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal SonicVehicleTrainConfig(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~SonicVehicleTrainConfig() 
		{
			if ( IntPtr.Zero != instance ) {
				// Release uses the train-specific function, paired with this class's handles.
				Djinee.SonicVehicleTrainConfig_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static SonicVehicleTrainConfigFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class SonicVehicleTrainConfigFactory : DjineeFactory<SonicVehicleTrainConfig>
		{
			public  SonicVehicleTrainConfig  Get(SonicConstants sonicConstants)
			{
				// A null sonicConstants is sent as a zero handle, not rejected.
				IntPtr sonicConstants__ = (null != sonicConstants) ? sonicConstants.instance : IntPtr.Zero;
				IntPtr funcRetVal__ = Djinee.SonicVehicleTrainConfig_Factory_Get_SonicConstants(sonicConstants__); 
				BradaTo.SDK.SonicVehicleTrainConfig csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = SonicVehicleTrainConfig.Factory.Get(out found, funcRetVal__); 
					if( found)
					{
						Djinee.SonicVehicleTrainConfig_Release(funcRetVal__); 
					}
				}
				// KeepAlive is skipped for null, since there is nothing to pin.
				if (null != sonicConstants) {
				GC.KeepAlive(sonicConstants); 
				}
				return csRetval; 
			}
			#region internal_methods
			internal override SonicVehicleTrainConfig CreateManaged(IntPtr native)
			{
			// ILog.Assert flags a zero handle before it is wrapped.
			ILog.Assert(IntPtr.Zero != native); 
				return new SonicVehicleTrainConfig(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
	public class SonicVehicleTramConfig
	{
		#region methods 
		
		/// <summary>
		/// Tram version of the category-name setter; categoryName must be non-null, since it is
		/// dereferenced directly.
		/// </summary>
		public  bool  TrySetCategoryByName(UString categoryName)
		{
			IntPtr categoryName__ = categoryName.instance;
			bool ret = Djinee.SonicVehicleTramConfig_TrySetCategoryByName_UString(this.instance, categoryName__); 
			GC.KeepAlive(this); 
			GC.KeepAlive(categoryName); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		/// <summary>
		/// Tram setters forward their values to tram-specific Djinee functions, with no managed
		/// checks.
		/// </summary>
		public  void  SetCategory(int category)
		{
			Djinee.SonicVehicleTramConfig_SetCategory_IndexT(this.instance, category); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetVelocity(double velocity)
		{
			Djinee.SonicVehicleTramConfig_SetVelocity_Float64(this.instance, velocity); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetNumDay(double numDay)
		{
			Djinee.SonicVehicleTramConfig_SetNumDay_Float64(this.instance, numDay); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetNumNight(double numNight)
		{
			Djinee.SonicVehicleTramConfig_SetNumNight_Float64(this.instance, numNight); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// Adds one special sound per call, with no duplicate filtering.
		/// </summary>
		public  void  AddSpecialSound(int index, bool reduction)
		{
			Djinee.SonicVehicleTramConfig_AddSpecialSound_IndexT_bool(this.instance, index, reduction); 
			GC.KeepAlive(this); 
			
		}
		
		public  bool  IsType_SonicRailVehicleConfig()
		{
			bool ret = Djinee.SonicVehicleTramConfig_IsType_SonicRailVehicleConfig(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicRailVehicleConfig  AsType_SonicRailVehicleConfig()
		{
			// Views the tram as a SonicRailVehicleConfig, returning null on a zero handle.
			IntPtr funcRetVal__ = Djinee.SonicVehicleTramConfig_AsType_SonicRailVehicleConfig(this.instance); 
			BradaTo.SDK.SonicRailVehicleConfig csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicRailVehicleConfig.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					// Released with the rail config's function because the handle is resolved as
					// that type.
					Djinee.SonicRailVehicleConfig_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public static SonicVehicleTramConfigFactory Factory { 
			get{
				SonicVehicleTramConfigFactory retval__ = SonicVehicleTramConfig.factoryInstance; 
				if ( null == retval__) {
					// The write lock plus the second null check keeps the tram factory single.
					SonicVehicleTramConfig.locker.EnterWriteLock();
					if (null == SonicVehicleTramConfig.factoryInstance) {
						SonicVehicleTramConfig.factoryInstance = new SonicVehicleTramConfigFactory(); 
					
					}
					retval__ = factoryInstance;
					SonicVehicleTramConfig.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal SonicVehicleTramConfig(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~SonicVehicleTramConfig() 
		{
			if ( IntPtr.Zero != instance ) {
				// Zeroed after release so the handle is not released twice.
				Djinee.SonicVehicleTramConfig_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static SonicVehicleTramConfigFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class SonicVehicleTramConfigFactory : DjineeFactory<SonicVehicleTramConfig>
		{
			public  SonicVehicleTramConfig  Get(SonicConstants sonicConstants)
			{
				// Same null handling as the train factory: null becomes a zero handle and is not
				// pinned.
				IntPtr sonicConstants__ = (null != sonicConstants) ? sonicConstants.instance : IntPtr.Zero;
				IntPtr funcRetVal__ = Djinee.SonicVehicleTramConfig_Factory_Get_SonicConstants(sonicConstants__); 
				BradaTo.SDK.SonicVehicleTramConfig csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = SonicVehicleTramConfig.Factory.Get(out found, funcRetVal__); 
					if( found)
					{
						// A handle the lookup already knew is released here.
						Djinee.SonicVehicleTramConfig_Release(funcRetVal__); 
					}
				}
				if (null != sonicConstants) {
				GC.KeepAlive(sonicConstants); 
				}
				return csRetval; 
			}
			#region internal_methods
			internal override SonicVehicleTramConfig CreateManaged(IntPtr native)
			{
			// Wraps a nonzero handle in a new tram config.
			ILog.Assert(IntPtr.Zero != native); 
				return new SonicVehicleTramConfig(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
}
