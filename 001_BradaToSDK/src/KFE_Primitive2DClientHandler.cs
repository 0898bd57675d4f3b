/*
 * Wraps a native 2D primitive builder with a material, a layer, Begin with a topology, vertex adds
 * with or without UVs, and Finish. Each call forwards straight to a Djinee function and then keeps
 * this wrapper reachable. No state is tracked here, so the wrapper enforces no order among Begin,
 * the adds and Finish. KFE_D3DrawContext.GetPrimitive2DClientHandler resolves instances through
 * this type's Factory.
 */
namespace BradaTo.SDK
{
	public class KFE_Primitive2DClientHandler
	{
		public class KFE_Primitive2DClientHandlerFactory : DjineeFactory<KFE_Primitive2DClientHandler>
		{
			internal override KFE_Primitive2DClientHandler CreateManaged(System.IntPtr native)
			{
				// Builds the wrapper for a non-zero handler handle.
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_Primitive2DClientHandler(native);
			}
		}

		public void SetMaterial(BradaTo.SDK.KFE_Material material)
		{
			// A null material is sent as IntPtr.Zero rather than throwing; a non-null one is kept
			// reachable until the call returns.
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			Djinee.KFE_Primitive2DClientHandler_SetMaterial_KFE_Material(this.instance, native_material);
			System.GC.KeepAlive(this);
			if(material != null) {System.GC.KeepAlive(material);}
		}

		public void SetLayer(int layer)
		{
			Djinee.KFE_Primitive2DClientHandler_SetLayer_Int32(this.instance, layer);
			System.GC.KeepAlive(this);
		}

		public void Begin(BradaTo.SDK.KFE_Topology topology)
		{
			// The topology enum is passed as its underlying int value.
			var native_topology = (int)(topology);
			Djinee.KFE_Primitive2DClientHandler_Begin_KFE_Topology(this.instance, native_topology);
			System.GC.KeepAlive(this);
		}

		public void AddPosition(double x, double y)
		{
			Djinee.KFE_Primitive2DClientHandler_AddPosition_Float64_Float64(this.instance, x, y);
			System.GC.KeepAlive(this);
		}

		public void AddPositionUV(double x, double y, double u, double v)
		{
			// u and v travel in the same call as x and y, so each vertex's texture coordinates
			// stay paired with its position.
			Djinee.KFE_Primitive2DClientHandler_AddPositionUV_Float64_Float64_Float64_Float64(this.instance, x, y, u, v);
			System.GC.KeepAlive(this);
		}

		public void Finish()
		{
			Djinee.KFE_Primitive2DClientHandler_Finish(this.instance);
			System.GC.KeepAlive(this);
		}



		/// <summary>
		/// Lazily created factory, double-checked under locker's write lock.
		/// </summary>
		public static BradaTo.SDK.KFE_Primitive2DClientHandler.KFE_Primitive2DClientHandlerFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_Primitive2DClientHandler.KFE_Primitive2DClientHandlerFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_Primitive2DClientHandler(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the handler's native reference and zeroes the handle so the check skips a
		/// second release.
		/// </summary>
		~KFE_Primitive2DClientHandler()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_Primitive2DClientHandler_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.KFE_Primitive2DClientHandler.KFE_Primitive2DClientHandlerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
