/*
 * Wraps a native offscreen display, created from a sample count plus either a pixel size or an
 * existing OffscreenBuffer. It exposes the framebuffer size, the buffer, the layer settings and a
 * 3D or 2D draw context. Each returned wrapper is resolved through the target type's factory: a
 * zero handle becomes null, and when the factory reports an existing wrapper, the extra native
 * reference is released.
 */
namespace BradaTo.SDK
{
	public class KFE_OffscreenDisplay
	{
		public class KFE_OffscreenDisplayFactory : DjineeFactory<KFE_OffscreenDisplay>
		{
			public KFE_OffscreenDisplay Get(uint sampleCount, int width, int height)
			{
				// sampleCount, width and height go to native code as is, with no range check here,
				// so a width of 0 is passed through; a zero handle from native code comes back as
				// null.
				System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_Factory_Get_UInt32_SizeT_SizeT(sampleCount, width, height);

				if(System.IntPtr.Zero == native_result)
				{
					return null;
				}
				
				var found = false;
				// When found is set, a wrapper for this handle already exists and the
				// extra native reference from this call is released.
				var result = BradaTo.SDK.KFE_OffscreenDisplay.Factory.Get(out found, native_result);
				if(found)
				{
					Djinee.KFE_OffscreenDisplay_Release(native_result);
				}
				return result;
			}

			public KFE_OffscreenDisplay Get(uint sampleCount, BradaTo.SDK.OffscreenBuffer buffer)
			{
				// A null buffer is sent as IntPtr.Zero instead of throwing; the outcome is then up
				// to native code, and a zero handle comes back as null.
				System.IntPtr native_buffer = (buffer == null) ? System.IntPtr.Zero : buffer.instance;
				System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_Factory_Get_UInt32_OffscreenBuffer(sampleCount, native_buffer);

				if(System.IntPtr.Zero == native_result)
				{
					return null;
				}
				
				var found = false;
				var result = BradaTo.SDK.KFE_OffscreenDisplay.Factory.Get(out found, native_result);
				if(found)
				{
					Djinee.KFE_OffscreenDisplay_Release(native_result);
				}
				// buffer is kept reachable until after the native call, since only its handle, not
				// the wrapper, was passed.
				if(buffer != null) {System.GC.KeepAlive(buffer);}
				
				return result;
			}

			internal override KFE_OffscreenDisplay CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_OffscreenDisplay(native);
			}
		}

		public int GetFramebufferHeight()
		{
			// The height is read from native code on each call; nothing is cached in the wrapper.
			var result = Djinee.KFE_OffscreenDisplay_GetFramebufferHeight(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public int GetFramebufferWidth()
		{
			var result = Djinee.KFE_OffscreenDisplay_GetFramebufferWidth(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.OffscreenBuffer GetBuffer()
		{
			// Each call asks native code for the buffer handle; when the OffscreenBuffer factory
			// reports an existing wrapper, this call's extra reference is released, so repeated
			// calls keep the handle held once.
			System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_GetBuffer(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.OffscreenBuffer.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.OffscreenBuffer_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		public BradaTo.SDK.KFE_LayerSettings GetLayerSettings()
		{
			// Same handling for the layer settings, using KFE_LayerSettings_Release for a found
			// handle.
			System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_GetLayerSettings(this.instance);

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
			System.GC.KeepAlive(this);
			
			return result;
		}

		public BradaTo.SDK.KFE_D3DrawContext TryGetD3DC()
		{
			// A zero handle from native code is returned as null, so callers must check the result
			// before drawing.
			System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_TryGetD3DC(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_D3DrawContext.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_D3DrawContext_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		public BradaTo.SDK.KFE_D2DrawContext TryGetD2DC()
		{
			// 2D counterpart of TryGetD3DC, with the same null and release handling.
			System.IntPtr native_result = Djinee.KFE_OffscreenDisplay_TryGetD2DC(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_D2DrawContext.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_D2DrawContext_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		/// <summary>
		/// Lazily created factory, double-checked under locker's write lock.
		/// </summary>
		public static BradaTo.SDK.KFE_OffscreenDisplay.KFE_OffscreenDisplayFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_OffscreenDisplay.KFE_OffscreenDisplayFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_OffscreenDisplay(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the display's native reference and zeroes the handle afterwards.
		/// </summary>
		~KFE_OffscreenDisplay()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_OffscreenDisplay_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.KFE_OffscreenDisplay.KFE_OffscreenDisplayFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
