/*
 * Wraps a native 2D primitive builder like the client handler, and adds AddPoint for sized points.
 * Each method forwards its arguments to a Djinee function and keeps this wrapper reachable until
 * the call returns. No Begin/Finish state is kept here, so nothing checks that adds come between
 * them. KFE_D3DrawContext.GetPrimitive2DHandler resolves instances through this type's Factory.
 */
namespace BradaTo.SDK
{
	public class KFE_Primitive2DHandler
	{
		public class KFE_Primitive2DHandlerFactory : DjineeFactory<KFE_Primitive2DHandler>
		{
			internal override KFE_Primitive2DHandler CreateManaged(System.IntPtr native)
			{
				// Builds the wrapper for a non-zero handler handle.
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_Primitive2DHandler(native);
			}
		}

		public void SetMaterial(BradaTo.SDK.KFE_Material material)
		{
			// A null material becomes IntPtr.Zero; a non-null one is kept reachable until the
			// native call returns.
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			Djinee.KFE_Primitive2DHandler_SetMaterial_KFE_Material(this.instance, native_material);
			System.GC.KeepAlive(this);
			if(material != null) {System.GC.KeepAlive(material);}
		}

		public void SetLayer(int layer)
		{
			Djinee.KFE_Primitive2DHandler_SetLayer_Int32(this.instance, layer);
			System.GC.KeepAlive(this);
		}

		public void Begin(BradaTo.SDK.KFE_Topology topology)
		{
			// The topology enum is passed as its underlying int value.
			var native_topology = (int)(topology);
			Djinee.KFE_Primitive2DHandler_Begin_KFE_Topology(this.instance, native_topology);
			System.GC.KeepAlive(this);
		}

		public void AddPoint(double x, double y, double size)
		{
			// Each point carries its own size, which the client handler's API lacks; x, y and size
			// are doubles passed unchanged.
			Djinee.KFE_Primitive2DHandler_AddPoint_Float64_Float64_Float64(this.instance, x, y, size);
			System.GC.KeepAlive(this);
		}

		public void AddPosition(double x, double y)
		{
			Djinee.KFE_Primitive2DHandler_AddPosition_Float64_Float64(this.instance, x, y);
			System.GC.KeepAlive(this);
		}

		public void AddPositionUV(double x, double y, double u, double v)
		{
			// u and v are sent with x and y in one call, keeping texture coordinates paired with
			// their vertex.
			Djinee.KFE_Primitive2DHandler_AddPositionUV_Float64_Float64_Float64_Float64(this.instance, x, y, u, v);
			System.GC.KeepAlive(this);
		}

		public void Finish()
		{
			Djinee.KFE_Primitive2DHandler_Finish(this.instance);
			System.GC.KeepAlive(this);
		}



		/// <summary>
		/// Lazily created factory, double-checked under locker's write lock.
		/// </summary>
		public static BradaTo.SDK.KFE_Primitive2DHandler.KFE_Primitive2DHandlerFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_Primitive2DHandler.KFE_Primitive2DHandlerFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_Primitive2DHandler(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the handler's native reference and zeroes the handle afterwards.
		/// </summary>
		~KFE_Primitive2DHandler()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_Primitive2DHandler_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.KFE_Primitive2DHandler.KFE_Primitive2DHandlerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
