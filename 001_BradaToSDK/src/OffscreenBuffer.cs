/*
 * Wraps a native pixel buffer, created either from a width and height or around caller-supplied
 * memory through GetForeign. It exposes the buffer's width, height and raw data pointer. Both
 * creation paths return null for a zero handle and resolve other handles through the factory. The
 * finalizer releases the native reference when the wrapper is collected, which also bounds how
 * long the data pointer can be relied on from managed code.
 */
namespace BradaTo.SDK
{
	public class OffscreenBuffer
	{
		public class OffscreenBufferFactory : DjineeFactory<OffscreenBuffer>
		{
			public OffscreenBuffer Get(int width, int height)
			{
				// width and height are passed unchanged, with no check here; a zero handle from
				// native code becomes null.
				System.IntPtr native_result = Djinee.OffscreenBuffer_Factory_Get_SizeT_SizeT(width, height);

				if(System.IntPtr.Zero == native_result)
				{
					return null;
				}
				
				var found = false;
				// The factory may hand back an existing wrapper for this handle; when
				// found is set, this call's extra native reference is released so the
				// handle is held once.
				var result = BradaTo.SDK.OffscreenBuffer.Factory.Get(out found, native_result);
				if(found)
				{
					Djinee.OffscreenBuffer_Release(native_result);
				}
				return result;
			}

			public OffscreenBuffer GetForeign(int width, int height, System.IntPtr data)
			{
				// data goes to native code as a raw pointer; nothing here pins, copies or records
				// that memory, so managing its lifetime on the managed side is left to the caller.
				System.IntPtr native_result = Djinee.OffscreenBuffer_Factory_GetForeign_SizeT_SizeT_void(width, height, data);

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
				return result;
			}

			/// <summary>
			/// Builds the wrapper for a non-zero buffer handle.
			/// </summary>
			internal override OffscreenBuffer CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new OffscreenBuffer(native);
			}
		}

		public int GetWidth()
		{
			// Read from native code on each call; the wrapper stores no size.
			var result = Djinee.OffscreenBuffer_GetWidth(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public int GetHeight()
		{
			var result = Djinee.OffscreenBuffer_GetHeight(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public System.IntPtr GetData()
		{
			// The KeepAlive covers only this call, so keep the OffscreenBuffer referenced while
			// using the returned pointer, since its finalizer calls OffscreenBuffer_Release.
			var result = Djinee.OffscreenBuffer_GetData(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}



		/// <summary>
		/// Lazily created factory, double-checked under locker's write lock.
		/// </summary>
		public static BradaTo.SDK.OffscreenBuffer.OffscreenBufferFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.OffscreenBuffer.OffscreenBufferFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		/// <summary>
		/// Native handle owned by this wrapper, set by the constructor and zeroed when the
		/// finalizer releases it.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal OffscreenBuffer(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		~OffscreenBuffer()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.OffscreenBuffer_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.OffscreenBuffer.OffscreenBufferFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
