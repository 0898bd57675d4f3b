/*
 * Wraps a native scene handle that accepts meshes, point clouds and clouds on numbered layers,
 * plus pushed culling boxes. Each method maps its wrapper arguments to native handles, turning a
 * null reference into IntPtr.Zero. It then calls the matching Djinee function and keeps this and
 * each non-null argument reachable until that call returns. KFE_D3DrawContext obtains scenes
 * through DefineScene or DefineShadowScene, resolving the native handle with this type's Factory.
 * The finalizer releases the scene's native reference once the wrapper is collected.
 */
namespace BradaTo.SDK
{
	public class KFE_D3DrawScene
	{
		public class KFE_D3DrawSceneFactory : DjineeFactory<KFE_D3DrawScene>
		{
			/// <summary>
			/// Builds the wrapper for a scene handle; the assert rejects IntPtr.Zero.
			/// </summary>
			internal override KFE_D3DrawScene CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_D3DrawScene(native);
			}
		}

		public void Add(int layer, BradaTo.SDK.KFE_Mesh mesh, int startIndex, int numIndices, BradaTo.SDK.KFE_Material material)
		{
			// A null mesh or material is sent as IntPtr.Zero rather than throwing. startIndex and
			// numIndices go through unchecked, so for example startIndex 6 with numIndices 3
			// reaches native code whatever the mesh holds.
			System.IntPtr native_mesh = (mesh == null) ? System.IntPtr.Zero : mesh.instance;
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			Djinee.KFE_D3DrawScene_Add_Int32_KFE_Mesh_IndexT_IndexT_KFE_Material(this.instance, layer, native_mesh, startIndex, numIndices, native_material);
			// Keeping the mesh and material wrappers reachable past the call means their handles
			// cannot be released by collection while the native call reads them.
			System.GC.KeepAlive(this);
			if(mesh != null) {System.GC.KeepAlive(mesh);}
			if(material != null) {System.GC.KeepAlive(material);}
		}

		/// <summary>
		/// Same index range and null mapping, plus a modelToWorld matrix pointer passed through
		/// without checks.
		/// </summary>
		public void Add(int layer, BradaTo.SDK.KFE_Mesh mesh, int startIndex, int numIndices, BradaTo.SDK.KFE_Material material, System.IntPtr modelToWorld)
		{
			System.IntPtr native_mesh = (mesh == null) ? System.IntPtr.Zero : mesh.instance;
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			Djinee.KFE_D3DrawScene_Add_Int32_KFE_Mesh_IndexT_IndexT_KFE_Material_KFE_Matrix44(this.instance, layer, native_mesh, startIndex, numIndices, native_material, modelToWorld);
			System.GC.KeepAlive(this);
			if(mesh != null) {System.GC.KeepAlive(mesh);}
			if(material != null) {System.GC.KeepAlive(material);}
		}

		/// <summary>
		/// Instanced variant: instances is mapped to a handle the same way, null becoming
		/// IntPtr.Zero, and is kept reachable with the other arguments.
		/// </summary>
		public void Add(int layer, BradaTo.SDK.KFE_Mesh mesh, int startIndex, int numIndices, BradaTo.SDK.KFE_Material material, BradaTo.SDK.KFE_Instances instances)
		{
			System.IntPtr native_mesh = (mesh == null) ? System.IntPtr.Zero : mesh.instance;
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			System.IntPtr native_instances = (instances == null) ? System.IntPtr.Zero : instances.instance;
			Djinee.KFE_D3DrawScene_Add_Int32_KFE_Mesh_IndexT_IndexT_KFE_Material_KFE_Instances(this.instance, layer, native_mesh, startIndex, numIndices, native_material, native_instances);
			System.GC.KeepAlive(this);
			if(mesh != null) {System.GC.KeepAlive(mesh);}
			if(material != null) {System.GC.KeepAlive(material);}
			if(instances != null) {System.GC.KeepAlive(instances);}
		}

		public void AddPointCloud(int layer, BradaTo.SDK.KFE_PointCloud pointCloud, BradaTo.SDK.KFE_Material material)
		{
			// A null pointCloud or material becomes IntPtr.Zero, as in Add.
			System.IntPtr native_pointCloud = (pointCloud == null) ? System.IntPtr.Zero : pointCloud.instance;
			System.IntPtr native_material = (material == null) ? System.IntPtr.Zero : material.instance;
			Djinee.KFE_D3DrawScene_AddPointCloud_Int32_KFE_PointCloud_KFE_Material(this.instance, layer, native_pointCloud, native_material);
			System.GC.KeepAlive(this);
			if(pointCloud != null) {System.GC.KeepAlive(pointCloud);}
			if(material != null) {System.GC.KeepAlive(material);}
		}

		public void AddCloud(int layer, BradaTo.SDK.DelayedCloudProspect cloudAccess)
		{
			// A null cloudAccess is sent as IntPtr.Zero; the layer number is passed unchanged.
			System.IntPtr native_cloudAccess = (cloudAccess == null) ? System.IntPtr.Zero : cloudAccess.instance;
			Djinee.KFE_D3DrawScene_AddCloud_Int32_DelayedCloudProspect(this.instance, layer, native_cloudAccess);
			System.GC.KeepAlive(this);
			if(cloudAccess != null) {System.GC.KeepAlive(cloudAccess);}
		}

		/// <summary>
		/// Same as AddCloud but takes a SpatSencil and calls its own native function.
		/// </summary>
		public void AddCloud_Obsolete(int layer, BradaTo.SDK.SpatSencil cloudAccess)
		{
			System.IntPtr native_cloudAccess = (cloudAccess == null) ? System.IntPtr.Zero : cloudAccess.instance;
			Djinee.KFE_D3DrawScene_AddCloud_Obsolete_Int32_SpatSencil(this.instance, layer, native_cloudAccess);
			System.GC.KeepAlive(this);
			if(cloudAccess != null) {System.GC.KeepAlive(cloudAccess);}
		}

		public void PushCullSceneBBox(BradaTo.SDK.BBox3D bbox)
		{
			// Unlike the other arguments in this class, bbox has no null check, so a null bbox
			// throws NullReferenceException here.
			System.IntPtr native_bbox = bbox.instance;
			Djinee.KFE_D3DrawScene_PushCullSceneBBox_BBox3D(this.instance, native_bbox);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(bbox);
		}



		/// <summary>
		/// Same lazily created, double-checked factory as the other wrappers, guarded by this
		/// class's own locker.
		/// </summary>
		public static BradaTo.SDK.KFE_D3DrawScene.KFE_D3DrawSceneFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_D3DrawScene.KFE_D3DrawSceneFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_D3DrawScene(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the scene's native reference once; the handle is zeroed afterwards so the check
		/// skips a second release.
		/// </summary>
		~KFE_D3DrawScene()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_D3DrawScene_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		private static BradaTo.SDK.KFE_D3DrawScene.KFE_D3DrawSceneFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
