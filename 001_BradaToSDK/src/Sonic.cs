/*
 * Wraps two native settings types, SonicSettings and SonicSettingsRail, each around one handle in
 * instance. IsType_ methods ask the native side whether the handle is of a given kind. Each
 * AsType_ method asks for the handle viewed as that kind and returns null on a zero handle.
 * Otherwise it resolves the handle through the target class's factory, releasing the new handle
 * when the lookup reports it found. SonicSettingsRail is obtained from its factory with a
 * SonicConstants and collects rail vehicles, trains and trams through its Add methods.
 */
using System;
namespace BradaTo.SDK 
{
	public class SonicSettings
	{
		#region methods 
		
		public  bool  IsType_SonicSettings()
		{
			// Returns the native answer unchanged; nothing is cached on the managed side.
			bool ret = Djinee.SonicSettings_IsType_SonicSettings(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		/// <summary>
		/// Even this self-cast returns whatever wrapper SonicSettings.Factory resolves for the
		/// handle the native call gives back.
		/// </summary>
		public  SonicSettings  AsType_SonicSettings()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettings_AsType_SonicSettings(this.instance); 
			BradaTo.SDK.SonicSettings csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettings.Factory.Get(out found, funcRetVal__); 
				// found is set by the base factory's lookup; when true, the extra native handle
				// from this call is released.
				if( found)
				{
					Djinee.SonicSettings_Release(funcRetVal__); 
				}
			}
			// The KeepAlive comes after the lookup, so this handle stays valid until both the
			// native call and the lookup finish.
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicSettingsRail()
		{
			bool ret = Djinee.SonicSettings_IsType_SonicSettingsRail(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicSettingsRail  AsType_SonicSettingsRail()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettings_AsType_SonicSettingsRail(this.instance); 
			BradaTo.SDK.SonicSettingsRail csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettingsRail.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					// The release function matches the target class, SonicSettingsRail, not the
					// class being cast from.
					Djinee.SonicSettingsRail_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicSettingsRoad()
		{
			bool ret = Djinee.SonicSettings_IsType_SonicSettingsRoad(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		/// <summary>
		/// The road, RLS90 and RLS19 casts below follow the same steps, differing only in their
		/// Djinee functions and target factory.
		/// </summary>
		public  SonicSettingsRoad  AsType_SonicSettingsRoad()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettings_AsType_SonicSettingsRoad(this.instance); 
			BradaTo.SDK.SonicSettingsRoad csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettingsRoad.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					Djinee.SonicSettingsRoad_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicSettingsRoadRLS90()
		{
			bool ret = Djinee.SonicSettings_IsType_SonicSettingsRoadRLS90(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicSettingsRoadRLS90  AsType_SonicSettingsRoadRLS90()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettings_AsType_SonicSettingsRoadRLS90(this.instance); 
			BradaTo.SDK.SonicSettingsRoadRLS90 csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettingsRoadRLS90.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					Djinee.SonicSettingsRoadRLS90_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public  bool  IsType_SonicSettingsRoadRLS19()
		{
			bool ret = Djinee.SonicSettings_IsType_SonicSettingsRoadRLS19(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicSettingsRoadRLS19  AsType_SonicSettingsRoadRLS19()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettings_AsType_SonicSettingsRoadRLS19(this.instance); 
			BradaTo.SDK.SonicSettingsRoadRLS19 csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettingsRoadRLS19.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					Djinee.SonicSettingsRoadRLS19_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		/// <summary>
		/// Returns the cached factory without locking once it exists.
		/// </summary>
		public static SonicSettingsFactory Factory { 
			get{
				SonicSettingsFactory retval__ = SonicSettings.factoryInstance; 
				if ( null == retval__) {
					// First use takes the write lock; the repeated null check makes racing threads
					// share one factory.
					SonicSettings.locker.EnterWriteLock();
					if (null == SonicSettings.factoryInstance) {
						SonicSettings.factoryInstance = new SonicSettingsFactory(); 
					
					}
					retval__ = factoryInstance;
					SonicSettings.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal SonicSettings(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~SonicSettings() 
		{
			// Zeroing instance after release means the handle is released at most once.
			if ( IntPtr.Zero != instance ) {
				Djinee.SonicSettings_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static SonicSettingsFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Has no public Get; SonicSettings wrappers here come from the AsType_SonicSettings
		/// lookups.
		/// </summary>
		public class SonicSettingsFactory : DjineeFactory<SonicSettings>
		{
			#region internal_methods
			internal override SonicSettings CreateManaged(IntPtr native)
			{
			ILog.Assert(IntPtr.Zero != native); 
				// Wraps a nonzero handle in a new SonicSettings.
				return new SonicSettings(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
	public class SonicSettingsRail
	{
		#region methods 
		
		public  void  AddVehicle(SonicRailVehicleConfig vehicle)
		{
			// A null vehicle becomes a zero handle instead of an exception, and only a non-null
			// vehicle is pinned afterwards.
			IntPtr vehicle__ = (null != vehicle) ? vehicle.instance : IntPtr.Zero;
			Djinee.SonicSettingsRail_AddVehicle_SonicRailVehicleConfig(this.instance, vehicle__); 
			GC.KeepAlive(this); 
			if (null != vehicle) {
			GC.KeepAlive(vehicle); 
			}
			
		}
		
		public  void  AddTrain(SonicVehicleTrainConfig train)
		{
			// Same null handling as AddVehicle, for a train config.
			IntPtr train__ = (null != train) ? train.instance : IntPtr.Zero;
			Djinee.SonicSettingsRail_AddTrain_SonicVehicleTrainConfig(this.instance, train__); 
			GC.KeepAlive(this); 
			if (null != train) {
			GC.KeepAlive(train); 
			}
			
		}
		
		public  void  AddTram(SonicVehicleTramConfig tram)
		{
			// Same null handling as AddVehicle, for a tram config.
			IntPtr tram__ = (null != tram) ? tram.instance : IntPtr.Zero;
			Djinee.SonicSettingsRail_AddTram_SonicVehicleTramConfig(this.instance, tram__); 
			GC.KeepAlive(this); 
			if (null != tram) {
			GC.KeepAlive(tram); 
			}
			
		}
		
		/// <summary>
		/// Asks the rail handle whether it is also a SonicSettings; the answer comes only from the
		/// native call.
		/// </summary>
		public  bool  IsType_SonicSettings()
		{
			bool ret = Djinee.SonicSettingsRail_IsType_SonicSettings(this.instance); 
			GC.KeepAlive(this); 
			System.Boolean csRetVal = ret;
			return csRetVal; 
		}
		
		public  SonicSettings  AsType_SonicSettings()
		{
			IntPtr funcRetVal__ = Djinee.SonicSettingsRail_AsType_SonicSettings(this.instance); 
			BradaTo.SDK.SonicSettings csRetval;
			if ( IntPtr.Zero == funcRetVal__) {
				csRetval = null;
			}
			 else {
				bool found = false;
				csRetval = SonicSettings.Factory.Get(out found, funcRetVal__); 
				if( found)
				{
					// Released through SonicSettings_Release, matching the base type that the
					// wrapper is resolved as.
					Djinee.SonicSettings_Release(funcRetVal__); 
				}
			}
			GC.KeepAlive(this); 
			return csRetval; 
		}
		
		public static SonicSettingsRailFactory Factory { 
			get{
				SonicSettingsRailFactory retval__ = SonicSettingsRail.factoryInstance; 
				if ( null == retval__) {
					// Same lazy, lock-guarded creation as SonicSettings.Factory.
					SonicSettingsRail.locker.EnterWriteLock();
					if (null == SonicSettingsRail.factoryInstance) {
						SonicSettingsRail.factoryInstance = new SonicSettingsRailFactory(); 
					
					}
					retval__ = factoryInstance;
					SonicSettingsRail.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal SonicSettingsRail(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~SonicSettingsRail() 
		{
			if ( IntPtr.Zero != instance ) {
				// Releases through SonicSettingsRail_Release, the function paired with this
				// class's handles.
				Djinee.SonicSettingsRail_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static SonicSettingsRailFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class SonicSettingsRailFactory : DjineeFactory<SonicSettingsRail>
		{
			/// <summary>
			/// sonicConstants may be null: it is sent as a zero handle, and the KeepAlive at the
			/// end is skipped for it.
			/// </summary>
			public  SonicSettingsRail  Get(SonicConstants sonicConstants)
			{
				IntPtr sonicConstants__ = (null != sonicConstants) ? sonicConstants.instance : IntPtr.Zero;
				IntPtr funcRetVal__ = Djinee.SonicSettingsRail_Factory_Get_SonicConstants(sonicConstants__); 
				BradaTo.SDK.SonicSettingsRail csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = SonicSettingsRail.Factory.Get(out found, funcRetVal__); 
					if( found)
					{
						// A handle the lookup already knew is released rather than stored.
						Djinee.SonicSettingsRail_Release(funcRetVal__); 
					}
				}
				if (null != sonicConstants) {
				GC.KeepAlive(sonicConstants); 
				}
				return csRetval; 
			}
			#region internal_methods
			internal override SonicSettingsRail CreateManaged(IntPtr native)
			{
			// ILog.Assert flags a zero handle before it is wrapped.
			ILog.Assert(IntPtr.Zero != native); 
				return new SonicSettingsRail(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
}
