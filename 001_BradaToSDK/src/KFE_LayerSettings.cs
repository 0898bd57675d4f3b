/*
 * Wraps native layer settings that can be cleared, or given a layer range with a fog flag for each
 * scene-layer kind. Instances come from the factory's Get or from
 * KFE_OffscreenDisplay.GetLayerSettings. Both resolve the handle through this type's Factory and
 * release the extra reference when an existing wrapper is found.
 */
namespace BradaTo.SDK
{
	public class KFE_LayerSettings
	{
		public class KFE_LayerSettingsFactory : DjineeFactory<KFE_LayerSettings>
		{
			/// <summary>
			/// Static native call with no wrapper argument, so there is nothing to keep alive; a
			/// zero handle yields null.
			/// </summary>
			public KFE_LayerSettings Get()
			{
				System.IntPtr native_result = Djinee.KFE_LayerSettings_Factory_Get();

				if(System.IntPtr.Zero == native_result)
				{
					return null;
				}
				
				var found = false;
				var result = BradaTo.SDK.KFE_LayerSettings.Factory.Get(out found, native_result);
				if(found)
				{
					Djinee.KFE_LayerSettings_Release(native_result);
				}
				return result;
			}

			internal override KFE_LayerSettings CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_LayerSettings(native);
			}
		}

		public void Clear()
		{
			Djinee.KFE_LayerSettings_Clear(this.instance);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// layerEnum is passed as its int value. minLayer and maxLayer are not checked here, so a
		/// minLayer above maxLayer, say 5 and 2, reaches native code unchanged.
		/// </summary>
		public void SetRange(BradaTo.SDK.KFE_SceneLayer layerEnum, int minLayer, int maxLayer, bool drawFog)
		{
			var native_layerEnum = (int)(layerEnum);
			Djinee.KFE_LayerSettings_SetRange_KFE_SceneLayer_Int32_Int32_bool(this.instance, native_layerEnum, minLayer, maxLayer, drawFog);
			System.GC.KeepAlive(this);
		}



		/// <summary>
		/// Lazily created factory, double-checked under locker's write lock.
		/// </summary>
		public static BradaTo.SDK.KFE_LayerSettings.KFE_LayerSettingsFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_LayerSettings.KFE_LayerSettingsFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_LayerSettings(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the settings' native reference and zeroes the handle so it is not released
		/// twice.
		/// </summary>
		~KFE_LayerSettings()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_LayerSettings_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.KFE_LayerSettings.KFE_LayerSettingsFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
