/*
 * Configures a native rail-line emission section through one stored handle: Factory.Get creates
 * it, then Init, SetConstruction, SetBridgeType and AddProtection forward their plain values to
 * Djinee calls. Init has two overloads, one also taking an Array_Int32 of protections, while
 * AddProtection adds one protection per call. Factory creation, handling of returned handles and
 * finalizer release follow the same pattern as Emission.
 */
using System;
namespace BradaTo.SDK 
{
	public class EmissionSectionRailLineConfig
	{
		#region methods 
		
		public  void  Init(int construction, int bridgeType, bool bridgeReduction, Array_Int32 protections)
		{
			// protections is dereferenced without a null check, so a null array throws
			// NullReferenceException before any native call.
			IntPtr protections__ = protections.instance;
			Djinee.EmissionSectionRailLineConfig_Init_IndexT_IndexT_Bool_Array_Int32(this.instance, construction, bridgeType, bridgeReduction, protections__); 
			GC.KeepAlive(this); 
			// protections is pinned as well, since its native handle is read during the call.
			GC.KeepAlive(protections); 
			
		}
		
		/// <summary>
		/// Forwards only the three scalar settings; no protections are passed here.
		/// </summary>
		public  void  Init(int construction, int bridgeType, bool bridgeReduction)
		{
			Djinee.EmissionSectionRailLineConfig_Init_IndexT_IndexT_Bool(this.instance, construction, bridgeType, bridgeReduction); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetBridgeType(int waytype, bool hasBridgeCorrectionReduction)
		{
			Djinee.EmissionSectionRailLineConfig_SetBridgeType_Int32_bool(this.instance, waytype, hasBridgeCorrectionReduction); 
			GC.KeepAlive(this); 
			
		}
		
		public  void  SetConstruction(int construction)
		{
			Djinee.EmissionSectionRailLineConfig_SetConstruction_Int32(this.instance, construction); 
			GC.KeepAlive(this); 
			
		}
		
		/// <summary>
		/// Nothing here filters duplicates, so adding the same protection twice makes two native
		/// calls.
		/// </summary>
		public  void  AddProtection(int protection)
		{
			Djinee.EmissionSectionRailLineConfig_AddProtection_Int32(this.instance, protection); 
			GC.KeepAlive(this); 
			
		}
		
		public static EmissionSectionRailLineConfigFactory Factory { 
			get{
				EmissionSectionRailLineConfigFactory retval__ = EmissionSectionRailLineConfig.factoryInstance; 
				if ( null == retval__) {
					// Only the first callers take the write lock; the second null check keeps them
					// to a single factory.
					EmissionSectionRailLineConfig.locker.EnterWriteLock();
					if (null == EmissionSectionRailLineConfig.factoryInstance) {
						EmissionSectionRailLineConfig.factoryInstance = new EmissionSectionRailLineConfigFactory(); 
					
					}
					retval__ = factoryInstance;
					EmissionSectionRailLineConfig.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal EmissionSectionRailLineConfig(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~EmissionSectionRailLineConfig() 
		{
			if ( IntPtr.Zero != instance ) {
				Djinee.EmissionSectionRailLineConfig_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static EmissionSectionRailLineConfigFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class EmissionSectionRailLineConfigFactory : DjineeFactory<EmissionSectionRailLineConfig>
		{
			public  EmissionSectionRailLineConfig  Get()
			{
				IntPtr funcRetVal__ = Djinee.EmissionSectionRailLineConfig_Factory_Get(); 
				BradaTo.SDK.EmissionSectionRailLineConfig csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = EmissionSectionRailLineConfig.Factory.Get(out found, funcRetVal__); 
					// A handle the lookup already knew is released here instead of being kept.
					if( found)
					{
						Djinee.EmissionSectionRailLineConfig_Release(funcRetVal__); 
					}
				}
				return csRetval; 
			}
			#region internal_methods
			internal override EmissionSectionRailLineConfig CreateManaged(IntPtr native)
			{
			ILog.Assert(IntPtr.Zero != native); 
				return new EmissionSectionRailLineConfig(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
}
