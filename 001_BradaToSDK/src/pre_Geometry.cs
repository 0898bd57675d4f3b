/*
 * Wraps native geometry objects from the Djinee interop layer in managed classes. Each class holds
 * an opaque handle in instance, forwards every public method to a matching Djinee function and
 * releases the handle in its finalizer. Handles returned by native calls are wrapped in one of two
 * ways: with new, or, for SortedMesh, Mesh and BBox2DTree results, through a shared DjineeFactory
 * that can hand back an existing wrapper. Handles go back to native code as the instance field of
 * arguments. After each native call the code calls GC.KeepAlive on the wrapper and on its wrapper
 * arguments, so none of them can be finalized, and its handle released, while native code still
 * uses it.
 */
using System;
using System.Runtime.InteropServices;


namespace BradaTo.SDK
{
	#region SortedMesh

	/// <summary>
	/// Managed owner of one native sorted-mesh handle. It adds triangles, optimizes, answers height
	/// queries and converts to a Mesh. The constructor is internal, so outside this assembly
	/// instances come from SortedMesh.Factory or SortedMeshSAL.
	/// </summary>
	public class SortedMesh
	{
		/// <summary>
		/// Creates the one SortedMeshFactory lazily. Once the field is set, the unlocked read is
		/// the fast path. While it is still null, the write lock makes creators take turns, and the
		/// second null check inside the lock stops two threads that both saw null from building two
		/// factories.
		/// </summary>
		public static SortedMeshFactory Factory
		{
			get
			{
				SortedMeshFactory instance = factoryInstance;

				if (null == instance)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new SortedMeshFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}

				return instance;
			}
		}

		/// <summary>
		/// Backing field for Factory; it stays null until the getter first runs.
		/// </summary>
		private static SortedMeshFactory factoryInstance = null;
		/// <summary>
		/// Taken only in write mode, and only around the creation of factoryInstance.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Opaque native handle owned by this wrapper; it becomes IntPtr.Zero once the finalizer
		/// has released it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native, which the finalizer below releases; the assertion rejects a zero
		/// handle in debug checks.
		/// </summary>
		internal SortedMesh(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		/// <summary>
		/// Testing instance and then zeroing it means a repeated finalization cannot release the
		/// same handle twice.
		/// </summary>
		~SortedMesh()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.SortedMesh_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Asks the native sorted mesh for a mesh handle and maps it to a managed Mesh. A zero
		/// handle returns null without touching the factory.
		/// </summary>
		public Mesh CreateMesh()
		{
			IntPtr ret = Djinee.SortedMesh_CreateMesh(instance);
			bool found = false;
			// The shared factory hands back a wrapper for this handle and reports through
			// found whether it already had one.
			Mesh ret_budo = (IntPtr.Zero == ret) ? null : 
				Mesh.Factory.Get(out found, ret);
			// The returned handle is released only when the factory reports an existing wrapper; a
			// new wrapper keeps this handle as its own.
			if (found)
				Djinee.Mesh_Release(ret);

			// Without this, the JIT may treat this object as unreachable once instance has been
			// read. Its finalizer could then release the handle while the native call is still
			// using it.
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// tolerance is passed to the native call with no range check here.
		/// </summary>
		public void Optimize(double tolerance)
		{
			Djinee.SortedMesh_Optimize_Float64(instance, tolerance);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// indices and vertices are raw caller-owned pointers passed through as they are. The
		/// caller must keep that memory valid for the whole call, and numIndices and numVertices
		/// are not checked against the buffers here.
		/// </summary>
		public void AddTriangles(int numIndices, IntPtr indices, int numVertices, IntPtr vertices)
		{
			Djinee.SortedMesh_AddTriangles_Int32_Int32_Int32_KFE_Vertex(instance, numIndices, indices, numVertices, vertices);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same as the overload above, plus the handle of transformation. transformation is
		/// dereferenced without a null check, so a null matrix throws NullReferenceException before
		/// any native work.
		/// </summary>
		public void AddTriangles(int numIndices, IntPtr indices, int numVertices, IntPtr vertices, MatrixD44 transformation)
		{
			IntPtr transformation_p = transformation.instance;
			Djinee.SortedMesh_AddTriangles_Int32_Int32_Int32_KFE_Vertex_MatrixD44(instance, numIndices, indices, numVertices, vertices, transformation_p);
			GC.KeepAlive(this);
			GC.KeepAlive(transformation);
		}

		/// <summary>
		/// aimHeight goes in through a local copy and is written back after the call, even when
		/// false is returned. If the caller passes 5.0 and the native side never writes, 5.0 comes
		/// back.
		/// </summary>
		public bool TryGetHeight(ref double aimHeight, PointD2 position)
		{
			double aimHeight_p = aimHeight; // value-type to be marshaled
			IntPtr position_p = position.instance;
			bool ret = Djinee.SortedMesh_TryGetHeight_Float64_PointD2(instance, ref aimHeight_p, position_p);
			GC.KeepAlive(this);
			// The copy-back runs after the call, so the caller sees any change the native function
			// made through ref.
			aimHeight = aimHeight_p; // value-type that has been potentially modified by the external function
			GC.KeepAlive(position);
			return ret;
		}


		/// <summary>
		/// Factory for SortedMesh. CreateManaged turns a handle into a new wrapper, and the Get
		/// overloads create native objects and resolve their handles.
		/// </summary>
		public class SortedMeshFactory : DjineeFactory<SortedMesh>
		{
			internal override SortedMesh CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new SortedMesh(native); }
			
			/// <summary>
			/// Creates a native sorted mesh and resolves its handle through SortedMesh.Factory. A
			/// zero handle gives null. When an existing wrapper is reused, the extra handle is
			/// released, as in CreateMesh.
			/// </summary>
			public SortedMesh Get()
			{
				IntPtr ret = Djinee.SortedMesh_Factory_Get();

				bool found = false;
				SortedMesh ret_budo = (IntPtr.Zero == ret) ? null : 
					SortedMesh.Factory.Get(out found, ret);
				if (found)
					Djinee.SortedMesh_Release(ret);

				return ret_budo;
			}

			/// <summary>
			/// A null mesh is not rejected; it is sent to the native function as IntPtr.Zero. The
			/// resulting handle is resolved the same way as in Get().
			/// </summary>
			public SortedMesh Get(Mesh mesh)
			{
				IntPtr mesh_p = (null != mesh) ? mesh.instance : IntPtr.Zero;
				IntPtr ret = Djinee.SortedMesh_Factory_Get_Mesh(mesh_p);

				bool found = false;
				SortedMesh ret_budo = (IntPtr.Zero == ret) ? null : 
					SortedMesh.Factory.Get(out found, ret);
				if (found)
					Djinee.SortedMesh_Release(ret);
				
				// mesh is kept alive only when non-null, and only after the native call has used
				// its handle.
				if (null != mesh)
					GC.KeepAlive(mesh);

				return ret_budo;
			}
		}
	}

	#endregion
	#region SortedMeshSAL

	/// <summary>
	/// Static save and load of SortedMesh objects through the SDK's Stream wrapper. Null arguments
	/// are passed to native code as IntPtr.Zero, not rejected.
	/// </summary>
	public class SortedMeshSAL
	{
		/// <summary>
		/// Returns the native success flag unchanged. Neither argument is checked for null before
		/// the call.
		/// </summary>
		public static bool TrySaveToStream(SortedMesh inst, Stream stream)
		{
			IntPtr inst_p = (null != inst) ? inst.instance : IntPtr.Zero;
			IntPtr stream_p = (null != stream) ? stream.instance : IntPtr.Zero;
			bool ret = Djinee.SortedMeshSAL_TrySaveToStream_SortedMesh_Stream(inst_p, stream_p);
			
			if (null != inst)
				GC.KeepAlive(inst);
			if (null != stream)
				GC.KeepAlive(stream);

			return ret;
		}

		/// <summary>
		/// A zero handle from the native load gives null. Otherwise the handle goes through
		/// SortedMesh.Factory, and it is released when an existing wrapper is returned, so one
		/// wrapper keeps one native reference.
		/// </summary>
		public static SortedMesh TryLoadFromStream(Stream stream)
		{
			IntPtr stream_p = (null != stream) ? stream.instance : IntPtr.Zero;
			IntPtr ret = Djinee.SortedMeshSAL_TryLoadFromStream_Stream(stream_p);

			bool found = false;
			SortedMesh ret_budo = (IntPtr.Zero == ret) ? null : 
				SortedMesh.Factory.Get(out found, ret);
			if (found)
				Djinee.SortedMesh_Release(ret);
			
			if (null != stream)
				GC.KeepAlive(stream);

			return ret_budo;
		}
	}

	#endregion
	#region Delaunay

	/// <summary>
	/// Holds static triangulation calls. It has no public constructor, and its factory only
	/// supplies CreateManaged.
	/// </summary>
	public class Delaunay
	{
		public static DelaunayFactory Factory
		{
			get
			{
				DelaunayFactory instance = factoryInstance;

				if (null == instance)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new DelaunayFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}

				return instance;
			}
		}

		private static DelaunayFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over the handle, which the finalizer releases.
		/// </summary>
		internal Delaunay(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Delaunay()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Delaunay_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Sends the point array handle to the native triangulator and wraps the result as a Mesh,
		/// or returns null for a zero handle. points is dereferenced without a null check, so null
		/// throws NullReferenceException.
		/// </summary>
		public static Mesh TryTriangulate(PointD3Array points)
		{
			IntPtr points_p = points.instance;
			IntPtr ret = Djinee.Delaunay_TryTriangulate_PointD3Array(points_p);
			bool found = false;
			Mesh ret_budo = (IntPtr.Zero == ret) ? null : 
				Mesh.Factory.Get(out found, ret);
			if (found)
				Djinee.Mesh_Release(ret);

			GC.KeepAlive(points);
			return ret_budo;
		}

		/// <summary>
		/// Same as the overload above, but also passes the handle of outlines. Both arguments are
		/// dereferenced directly, so neither may be null.
		/// </summary>
		public static Mesh TryTriangulate(PointD3Array points, PolyMesh2D outlines)
		{
			IntPtr points_p = points.instance;
			IntPtr outlines_p = outlines.instance;
			IntPtr ret = Djinee.Delaunay_TryTriangulate_PointD3Array_PolyMesh2D(points_p, outlines_p);
			bool found = false;
			Mesh ret_budo = (IntPtr.Zero == ret) ? null : 
				Mesh.Factory.Get(out found, ret);
			if (found)
				Djinee.Mesh_Release(ret);

			GC.KeepAlive(points);
			GC.KeepAlive(outlines);
			return ret_budo;
		}


		public class DelaunayFactory : DjineeFactory<Delaunay>
		{
			internal override Delaunay CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new Delaunay(native); }
		}
	}

	#endregion
	#region BBox2DTree

	/// <summary>
	/// Wraps a native tree of 2D bounding boxes keyed by Guid wrapper objects. Add, Remove and
	/// Clear change the tree; TryGetFirst and Search query it by point or by box.
	/// </summary>
	public class BBox2DTree
	{
		public static BBox2DTreeFactory Factory
		{
			get
			{
				BBox2DTreeFactory instance = factoryInstance;

				if (null == instance)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new BBox2DTreeFactory();
					instance = factoryInstance;
					locker.ExitWriteLock();
				}

				return instance;
			}
		}

		private static BBox2DTreeFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		internal IntPtr instance = IntPtr.Zero;

		internal BBox2DTree(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~BBox2DTree()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.BBox2DTree_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Empties the native tree in place; the wrapper and its handle stay valid.
		/// </summary>
		public void Clear()
		{
			Djinee.BBox2DTree_Clear(instance);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Passes the native handles of id and bbox. bbox is dereferenced directly, so a null box
		/// throws NullReferenceException.
		/// </summary>
		public void Add(Guid id, BBox2D bbox)
		{
			IntPtr id_p = id.instance;
			IntPtr bbox_p = bbox.instance;
			Djinee.BBox2DTree_Add_Guid_BBox2D(instance, id_p, bbox_p);
			GC.KeepAlive(this);
			GC.KeepAlive(id);
			GC.KeepAlive(bbox);
		}

		/// <summary>
		/// Removes by id handle only; the method returns nothing, so a missing id gives no signal
		/// here.
		/// </summary>
		public void Remove(Guid id)
		{
			IntPtr id_p = id.instance;
			Djinee.BBox2DTree_Remove_Guid(instance, id_p);
			GC.KeepAlive(this);
			GC.KeepAlive(id);
		}

		/// <summary>
		/// aimID is always assigned a fresh Guid from Guid.Factory before the native call. The out
		/// parameter therefore holds an object even when false is returned, and native code
		/// receives that object's handle by ref.
		/// </summary>
		public bool TryGetFirst(out Guid aimID, PointD2 position)
		{
			aimID = Guid.Factory.Get();
			IntPtr aimID_p = aimID.instance;
			IntPtr position_p = position.instance;
			bool ret = Djinee.BBox2DTree_TryGetFirst_Guid_PointD2(instance, ref aimID_p, position_p);
			GC.KeepAlive(this);
			// aimID is kept alive as well, so the handle given to native code stays valid until
			// the call returns.
			GC.KeepAlive(aimID);
			GC.KeepAlive(position);
			return ret;
		}

		/// <summary>
		/// Like TryGetFirst, this first allocates a new Array_Guid for aimItems and passes its
		/// handle by ref. A caller always gets a new array object, even if the search finds
		/// nothing.
		/// </summary>
		public void Search(out Array_Guid aimItems, BBox2D bbox)
		{
			aimItems = Array_Guid.Factory.Get();
			IntPtr aimItems_p = aimItems.instance;
			IntPtr bbox_p = bbox.instance;
			Djinee.BBox2DTree_Search_Array_Guid_BBox2D(instance, ref aimItems_p, bbox_p);
			GC.KeepAlive(this);
			GC.KeepAlive(aimItems);
			GC.KeepAlive(bbox);
		}

		/// <summary>
		/// Factory for BBox2DTree wrappers, resolved through the shared BBox2DTree.Factory.
		/// </summary>
		public class BBox2DTreeFactory : DjineeFactory<BBox2DTree>
		{
			internal override BBox2DTree CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new BBox2DTree(native); }
			
			/// <summary>
			/// Creates a native tree. A zero handle gives null. When the factory already had a
			/// wrapper, the extra handle is released.
			/// </summary>
			public BBox2DTree Get()
			{
				IntPtr ret = Djinee.BBox2DTree_Factory_Get();

				bool found = false;
				BBox2DTree ret_budo = (IntPtr.Zero == ret) ? null : 
					BBox2DTree.Factory.Get(out found, ret);
				if (found)
					Djinee.BBox2DTree_Release(ret);

				return ret_budo;
			}
		}
	}

	#endregion
	#region Geometry3D

	/// <summary>
	/// Managed view over a native 3D geometry, with vertex and face queries. Its Factory wraps
	/// handles directly with new, with no shared lookup.
	/// </summary>
	public class Geometry3D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Geometry3D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Geometry3D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Geometry3D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Get wraps the default-constructed native object with no zero check of its own; the
		/// constructor's assertion is the only guard.
		/// </summary>
		public static class Factory
		{
			public static Geometry3D Get()
			{
				IntPtr native = Djinee.Geometry3D_DefaultCTR();
				return new Geometry3D(native);
			}
		}

		/// <summary>
		/// Native vertex count. GetVertexAt forwards its index with no range check against this
		/// value.
		/// </summary>
		public int GetNumVertices()
		{
			int ret = Djinee.Geometry3D_GetNumVertices(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Each call wraps the returned handle in a new Vertex3D that releases it on finalization.
		/// Two calls for the same index therefore give two separate wrappers. A zero handle gives
		/// null.
		/// </summary>
		public Vertex3D GetVertexAt(int vertexIndex)
		{
			IntPtr ret = Djinee.Geometry3D_GetVertexAt_IndexT(instance, vertexIndex);
			Vertex3D ret_budo = (IntPtr.Zero != ret) ? new Vertex3D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// Reads all eight vertex values in one call without creating a Vertex3D. Each ref value
		/// goes in through a local copy and is written back once the native call is done.
		/// </summary>
		public void GetVertexAt(ref double aimX, ref double aimY, ref double aimZ, ref double aimNX, ref double aimNY, ref double aimNZ, ref double aimU, ref double aimV, int vertexIndex)
		{
			double aimX_p = aimX; // value-type to be marshaled
			double aimY_p = aimY; // value-type to be marshaled
			double aimZ_p = aimZ; // value-type to be marshaled
			double aimNX_p = aimNX; // value-type to be marshaled
			double aimNY_p = aimNY; // value-type to be marshaled
			double aimNZ_p = aimNZ; // value-type to be marshaled
			double aimU_p = aimU; // value-type to be marshaled
			double aimV_p = aimV; // value-type to be marshaled
			Djinee.Geometry3D_GetVertexAt_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64_IndexT(instance, ref aimX_p, ref aimY_p, ref aimZ_p, ref aimNX_p, ref aimNY_p, ref aimNZ_p, ref aimU_p, ref aimV_p, vertexIndex);
			GC.KeepAlive(this);
			aimX = aimX_p; // value-type that has been potentially modified by the external function
			aimY = aimY_p; // value-type that has been potentially modified by the external function
			aimZ = aimZ_p; // value-type that has been potentially modified by the external function
			aimNX = aimNX_p; // value-type that has been potentially modified by the external function
			aimNY = aimNY_p; // value-type that has been potentially modified by the external function
			aimNZ = aimNZ_p; // value-type that has been potentially modified by the external function
			aimU = aimU_p; // value-type that has been potentially modified by the external function
			aimV = aimV_p; // value-type that has been potentially modified by the external function
		}

		/// <summary>
		/// Native face count. GetFaceAt forwards its index with no range check against it.
		/// </summary>
		public int GetNumFaces()
		{
			int ret = Djinee.Geometry3D_GetNumFaces(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// A new Face3D wrapper is created per call, and a zero handle gives null.
		/// </summary>
		public Face3D GetFaceAt(int faceIndex)
		{
			IntPtr ret = Djinee.Geometry3D_GetFaceAt_IndexT(instance, faceIndex);
			Face3D ret_budo = (IntPtr.Zero != ret) ? new Face3D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}
	}

	#endregion
	#region Face3D

	/// <summary>
	/// Managed view over a native face: its index list, its triangle split and its material handle.
	/// </summary>
	public class Face3D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Face3D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Face3D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Face3D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Face3D Get()
			{
				IntPtr native = Djinee.Face3D_DefaultCTR();
				return new Face3D(native);
			}
		}

		public int GetNumIndices()
		{
			int ret = Djinee.Face3D_GetNumIndices(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// index is forwarded without a bounds check against GetNumIndices.
		/// </summary>
		public int GetIndexAt(int index)
		{
			int ret = Djinee.Face3D_GetIndexAt_IndexT(instance, index);
			GC.KeepAlive(this);
			return ret;
		}

		public bool HasMaterial()
		{
			bool ret = Djinee.Face3D_HasMaterial(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// A zero handle gives null; any other handle is wrapped in a new Material that owns it.
		/// </summary>
		public Material GetMaterial()
		{
			IntPtr ret = Djinee.Face3D_GetMaterial(instance);
			Material ret_budo = (IntPtr.Zero != ret) ? new Material(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// newMaterial is dereferenced without a null check, so null throws NullReferenceException
		/// before the native call.
		/// </summary>
		public void SetMaterial(Material newMaterial)
		{
			IntPtr newMaterial_p = newMaterial.instance;
			Djinee.Face3D_SetMaterial_Material(instance, newMaterial_p);
			GC.KeepAlive(this);
			GC.KeepAlive(newMaterial);
		}

		public int GetNumTriangles()
		{
			int ret = Djinee.Face3D_GetNumTriangles(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// The three corner indices go in through local copies and come back after the call. Values
		/// the native side does not write keep what the caller passed.
		/// </summary>
		public void GetTriangleIndicesAt(ref int aimA, ref int aimB, ref int aimC, int triangleIndex)
		{
			int aimA_p = aimA; // value-type to be marshaled
			int aimB_p = aimB; // value-type to be marshaled
			int aimC_p = aimC; // value-type to be marshaled
			Djinee.Face3D_GetTriangleIndicesAt_IndexT_IndexT_IndexT_IndexT(instance, ref aimA_p, ref aimB_p, ref aimC_p, triangleIndex);
			GC.KeepAlive(this);
			aimA = aimA_p; // value-type that has been potentially modified by the external function
			aimB = aimB_p; // value-type that has been potentially modified by the external function
			aimC = aimC_p; // value-type that has been potentially modified by the external function
		}
	}

	#endregion
	#region Polyline2D

	/// <summary>
	/// Managed view over a native 2D polyline whose points can be read by index or appended.
	/// </summary>
	public class Polyline2D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Polyline2D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Polyline2D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Polyline2D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Polyline2D Get()
			{
				IntPtr native = Djinee.Polyline2D_DefaultCTR();
				return new Polyline2D(native);
			}
		}

		public int GetNumPoints()
		{
			int ret = Djinee.Polyline2D_GetNumPoints(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Wraps the returned handle in a new PointD2 per call, or returns null for a zero handle.
		/// </summary>
		public PointD2 GetPointAt(int index)
		{
			IntPtr ret = Djinee.Polyline2D_GetPointAt_IndexT(instance, index);
			PointD2 ret_budo = (IntPtr.Zero != ret) ? new PointD2(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// newPoint is dereferenced directly, so null throws NullReferenceException.
		/// </summary>
		public void Add(PointD2 newPoint)
		{
			IntPtr newPoint_p = newPoint.instance;
			Djinee.Polyline2D_Add_PointD2(instance, newPoint_p);
			GC.KeepAlive(this);
			GC.KeepAlive(newPoint);
		}
	}

	#endregion
	#region Polygon2D

	/// <summary>
	/// Managed view over a native 2D polygon with point access and area, perimeter and orientation
	/// queries.
	/// </summary>
	public class Polygon2D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Polygon2D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Polygon2D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Polygon2D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Polygon2D Get()
			{
				IntPtr native = Djinee.Polygon2D_DefaultCTR();
				return new Polygon2D(native);
			}
		}

		public int GetNumPoints()
		{
			int ret = Djinee.Polygon2D_GetNumPoints(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// A new PointD2 wrapper per call; a zero handle gives null.
		/// </summary>
		public PointD2 GetPointAt(int index)
		{
			IntPtr ret = Djinee.Polygon2D_GetPointAt_IndexT(instance, index);
			PointD2 ret_budo = (IntPtr.Zero != ret) ? new PointD2(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// newPoint must be non-null, since its handle is read before the native call.
		/// </summary>
		public void Add(PointD2 newPoint)
		{
			IntPtr newPoint_p = newPoint.instance;
			Djinee.Polygon2D_Add_PointD2(instance, newPoint_p);
			GC.KeepAlive(this);
			GC.KeepAlive(newPoint);
		}

		/// <summary>
		/// Returns the native value unchanged; no sign or unit conversion is applied here.
		/// </summary>
		public double GetArea()
		{
			double ret = Djinee.Polygon2D_GetArea(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public double GetPerimeter()
		{
			double ret = Djinee.Polygon2D_GetPerimeter(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public bool IsHole()
		{
			bool ret = Djinee.Polygon2D_IsHole(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Changes the native polygon in place; the wrapper and its handle stay the same.
		/// </summary>
		public void InvertDirection()
		{
			Djinee.Polygon2D_InvertDirection(instance);
			GC.KeepAlive(this);
		}
	}

	#endregion
	#region PolyMesh2D

	/// <summary>
	/// Managed view over a native set of 2D polygons, with totals, area splits and point-in-shape
	/// tests.
	/// </summary>
	public class PolyMesh2D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal PolyMesh2D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~PolyMesh2D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.PolyMesh2D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static PolyMesh2D Get()
			{
				IntPtr native = Djinee.PolyMesh2D_DefaultCTR();
				return new PolyMesh2D(native);
			}
		}

		public int GetTotalNumPoints()
		{
			int ret = Djinee.PolyMesh2D_GetTotalNumPoints(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public int GetNumPolygons()
		{
			int ret = Djinee.PolyMesh2D_GetNumPolygons(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Each call wraps the returned handle in a new Polygon2D that releases it on finalization,
		/// or returns null for a zero handle.
		/// </summary>
		public Polygon2D GetPolygonAt(int index)
		{
			IntPtr ret = Djinee.PolyMesh2D_GetPolygonAt_IndexT(instance, index);
			Polygon2D ret_budo = (IntPtr.Zero != ret) ? new Polygon2D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// polygon is dereferenced directly, so null throws NullReferenceException.
		/// </summary>
		public void Add(Polygon2D polygon)
		{
			IntPtr polygon_p = polygon.instance;
			Djinee.PolyMesh2D_Add_Polygon2D(instance, polygon_p);
			GC.KeepAlive(this);
			GC.KeepAlive(polygon);
		}

		/// <summary>
		/// Passes another PolyMesh2D's handle to native code. Both wrappers are kept alive until
		/// the call returns.
		/// </summary>
		public void AddMesh(PolyMesh2D mesh)
		{
			IntPtr mesh_p = mesh.instance;
			Djinee.PolyMesh2D_AddMesh_PolyMesh2D(instance, mesh_p);
			GC.KeepAlive(this);
			GC.KeepAlive(mesh);
		}

		/// <summary>
		/// A new BBox2D wrapper per call; a zero handle gives null.
		/// </summary>
		public BBox2D GetBBox()
		{
			IntPtr ret = Djinee.PolyMesh2D_GetBBox(instance);
			BBox2D ret_budo = (IntPtr.Zero != ret) ? new BBox2D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// point must be non-null, since its handle is read before the native call.
		/// </summary>
		public bool IsPointInside(PointD2 point)
		{
			IntPtr point_p = point.instance;
			bool ret = Djinee.PolyMesh2D_IsPointInside_PointD2(instance, point_p);
			GC.KeepAlive(this);
			GC.KeepAlive(point);
			return ret;
		}

		public double GetArea()
		{
			double ret = Djinee.PolyMesh2D_GetArea(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Returns the native value unchanged; the relation between this, GetAreaHoles and GetArea
		/// is computed natively.
		/// </summary>
		public double GetAreaFills()
		{
			double ret = Djinee.PolyMesh2D_GetAreaFills(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public double GetAreaHoles()
		{
			double ret = Djinee.PolyMesh2D_GetAreaHoles(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public double GetPerimeter()
		{
			double ret = Djinee.PolyMesh2D_GetPerimeter(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Returns the native int unchanged; no mapping of the result is done here.
		/// </summary>
		public int TryGetFirstFillContainingHole(Polygon2D holePolygon)
		{
			IntPtr holePolygon_p = holePolygon.instance;
			int ret = Djinee.PolyMesh2D_TryGetFirstFillContainingHole_Polygon2D(instance, holePolygon_p);
			GC.KeepAlive(this);
			GC.KeepAlive(holePolygon);
			return ret;
		}
	}

	#endregion
	#region Polygon3D

	/// <summary>
	/// Managed view over a native 3D polygon: point access, bounds, translation, orientation and
	/// projection to 2D.
	/// </summary>
	public class Polygon3D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Polygon3D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Polygon3D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Polygon3D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Polygon3D Get()
			{
				IntPtr native = Djinee.Polygon3D_DefaultCTR();
				return new Polygon3D(native);
			}
		}

		public int GetNumPoints()
		{
			int ret = Djinee.Polygon3D_GetNumPoints(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public PointD3 GetPointAt(int index)
		{
			IntPtr ret = Djinee.Polygon3D_GetPointAt_IndexT(instance, index);
			PointD3 ret_budo = (IntPtr.Zero != ret) ? new PointD3(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// Returns a new PointD2 wrapper built from the native handle, or null for a zero handle.
		/// </summary>
		public PointD2 GetPointXYAt(int index)
		{
			IntPtr ret = Djinee.Polygon3D_GetPointXYAt_IndexT(instance, index);
			PointD2 ret_budo = (IntPtr.Zero != ret) ? new PointD2(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// index is forwarded unchecked, and p is dereferenced without a null check.
		/// </summary>
		public void SetPointAt(int index, PointD3 p)
		{
			IntPtr p_p = p.instance;
			Djinee.Polygon3D_SetPointAt_IndexT_PointD3(instance, index, p_p);
			GC.KeepAlive(this);
			GC.KeepAlive(p);
		}

		public void Add(PointD3 newPoint)
		{
			IntPtr newPoint_p = newPoint.instance;
			Djinee.Polygon3D_Add_PointD3(instance, newPoint_p);
			GC.KeepAlive(this);
			GC.KeepAlive(newPoint);
		}

		public BBox2D GetBBox2D()
		{
			IntPtr ret = Djinee.Polygon3D_GetBBox2D(instance);
			BBox2D ret_budo = (IntPtr.Zero != ret) ? new BBox2D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		public BBox3D GetBBox3D()
		{
			IntPtr ret = Djinee.Polygon3D_GetBBox3D(instance);
			BBox3D ret_budo = (IntPtr.Zero != ret) ? new BBox3D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// Moves the native polygon in place by delta; delta must be non-null.
		/// </summary>
		public void Pan(VectorD3 delta)
		{
			IntPtr delta_p = delta.instance;
			Djinee.Polygon3D_Pan_VectorD3(instance, delta_p);
			GC.KeepAlive(this);
			GC.KeepAlive(delta);
		}

		public void InvertDirection()
		{
			Djinee.Polygon3D_InvertDirection(instance);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The returned Polygon2D is a new wrapper that owns its handle; a zero handle gives null.
		/// </summary>
		public Polygon2D CreateXYPolygon()
		{
			IntPtr ret = Djinee.Polygon3D_CreateXYPolygon(instance);
			Polygon2D ret_budo = (IntPtr.Zero != ret) ? new Polygon2D(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// The enum is cast to its underlying int for the native call, so the native side gets the
		/// enum's numeric value.
		/// </summary>
		public double GetArea(ProjectionPlane plane)
		{
			int plane_p = (int)plane;
			double ret = Djinee.Polygon3D_GetArea_ProjectionPlane(instance, plane_p);
			GC.KeepAlive(this);
			return ret;
		}

		public PointD3 GetCentroid()
		{
			IntPtr ret = Djinee.Polygon3D_GetCentroid(instance);
			PointD3 ret_budo = (IntPtr.Zero != ret) ? new PointD3(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}
	}

	#endregion
	#region Polyline3D

	/// <summary>
	/// Managed view over a native 3D polyline, with point access, raw point reads and
	/// tolerance-based point removal.
	/// </summary>
	public class Polyline3D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Polyline3D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Polyline3D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Polyline3D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Polyline3D Get()
			{
				IntPtr native = Djinee.Polyline3D_DefaultCTR();
				return new Polyline3D(native);
			}
		}

		public int GetNumPoints()
		{
			int ret = Djinee.Polyline3D_GetNumPoints(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public PointD3 GetPointAt(int index)
		{
			IntPtr ret = Djinee.Polyline3D_GetPointAt_IndexT(instance, index);
			PointD3 ret_budo = (IntPtr.Zero != ret) ? new PointD3(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// pointXYZ is a caller-owned buffer pointer passed through as it is. The caller must
		/// supply memory the native call can write, and it must stay valid for the whole call.
		/// </summary>
		public void GetRawPointAt(IntPtr pointXYZ, int index)
		{
			Djinee.Polyline3D_GetRawPointAt_Float64_IndexT(instance, pointXYZ, index);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wraps the returned handle in a new PointD2, or returns null for a zero handle.
		/// </summary>
		public PointD2 GetPointXYAt(int index)
		{
			IntPtr ret = Djinee.Polyline3D_GetPointXYAt_IndexT(instance, index);
			PointD2 ret_budo = (IntPtr.Zero != ret) ? new PointD2(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		public void Add(PointD3 newPoint)
		{
			IntPtr newPoint_p = newPoint.instance;
			Djinee.Polyline3D_Add_PointD3(instance, newPoint_p);
			GC.KeepAlive(this);
			GC.KeepAlive(newPoint);
		}

		/// <summary>
		/// Changes the native polyline in place; tolerance is not checked here.
		/// </summary>
		public void EraseAllPointsByTolerance(double tolerance)
		{
			Djinee.Polyline3D_EraseAllPointsByTolerance_Float64(instance, tolerance);
			GC.KeepAlive(this);
		}
	}

	#endregion
	#region Vertex3D

	/// <summary>
	/// Managed view over a native vertex: a position, UV values and raw data pointers.
	/// </summary>
	public class Vertex3D
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal Vertex3D(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~Vertex3D()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.Vertex3D_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Vertex3D Get()
			{
				IntPtr native = Djinee.Vertex3D_DefaultCTR();
				return new Vertex3D(native);
			}

			/// <summary>
			/// Builds a native vertex from eight doubles. Like the other factory methods, it wraps
			/// the result without a zero check of its own.
			/// </summary>
			public static Vertex3D Get(double x, double y, double z, double nx, double ny, double nz, double u, double v)
			{
				IntPtr native = Djinee.Vertex3D_Get_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64(x, y, z, nx, ny, nz, u, v);
				return new Vertex3D(native);
			}

			/// <summary>
			/// position is dereferenced directly and kept alive until after the new wrapper is
			/// built.
			/// </summary>
			public static Vertex3D Get(PointD3 position, double u, double v)
			{
				IntPtr position_p = position.instance;
				IntPtr native = Djinee.Vertex3D_Get_PointD3_Float64_Float64(position_p, u, v);
				Vertex3D ret = new Vertex3D(native);
				GC.KeepAlive(position);
				return ret;
			}
		}

		/// <summary>
		/// A new PointD3 wrapper per call; a zero handle gives null.
		/// </summary>
		public PointD3 GetPosition()
		{
			IntPtr ret = Djinee.Vertex3D_GetPosition(instance);
			PointD3 ret_budo = (IntPtr.Zero != ret) ? new PointD3(ret) : null;
			GC.KeepAlive(this);
			return ret_budo;
		}

		/// <summary>
		/// Same ref copy-in and copy-back pattern as TryGetHeight, for the two UV values.
		/// </summary>
		public void GetUV(ref double aimU, ref double aimV)
		{
			double aimU_p = aimU; // value-type to be marshaled
			double aimV_p = aimV; // value-type to be marshaled
			Djinee.Vertex3D_GetUV_Float64_Float64(instance, ref aimU_p, ref aimV_p);
			GC.KeepAlive(this);
			aimU = aimU_p; // value-type that has been potentially modified by the external function
			aimV = aimV_p; // value-type that has been potentially modified by the external function
		}

		/// <summary>
		/// Returns the raw pointer unwrapped. No finalizer here owns it, so the caller gets no
		/// release through this class.
		/// </summary>
		public IntPtr Djinee_GetData()
		{
			IntPtr ret = Djinee.Vertex3D_Djinee_GetData(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Like Djinee_GetData, this returns the native pointer as a bare IntPtr with no wrapper.
		/// </summary>
		public IntPtr Djinee_SetData()
		{
			IntPtr ret = Djinee.Vertex3D_Djinee_SetData(instance);
			GC.KeepAlive(this);
			return ret;
		}
	}

	#endregion
	#region IndexedEdge

	/// <summary>
	/// Managed view over a native edge given by two indices.
	/// </summary>
	public class IndexedEdge
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal IndexedEdge(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~IndexedEdge()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.IndexedEdge_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static IndexedEdge Get()
			{
				IntPtr native = Djinee.IndexedEdge_DefaultCTR();
				return new IndexedEdge(native);
			}
		}

		public int GetStartIndex()
		{
			int ret = Djinee.IndexedEdge_GetStartIndex(instance);
			GC.KeepAlive(this);
			return ret;
		}

		public int GetEndIndex()
		{
			int ret = Djinee.IndexedEdge_GetEndIndex(instance);
			GC.KeepAlive(this);
			return ret;
		}
	}

	#endregion
	#region IndexArray

	/// <summary>
	/// Managed view over a native growable list of int indices.
	/// </summary>
	public class IndexArray
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal IndexArray(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~IndexArray()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.IndexArray_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static IndexArray Get()
			{
				IntPtr native = Djinee.IndexArray_DefaultCTR();
				return new IndexArray(native);
			}
		}

		public int Size()
		{
			int ret = Djinee.IndexArray_Size(instance);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// index is forwarded with no bounds check against Size.
		/// </summary>
		public int GetAt(int index)
		{
			int ret = Djinee.IndexArray_GetAt_IndexT(instance, index);
			GC.KeepAlive(this);
			return ret;
		}

		public void Add(int newItem)
		{
			Djinee.IndexArray_Add_IndexT(instance, newItem);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Empties the native list in place; the handle stays valid.
		/// </summary>
		public void Clear()
		{
			Djinee.IndexArray_Clear(instance);
			GC.KeepAlive(this);
		}
	}

	#endregion
	#region IndexedTriangle

	/// <summary>
	/// Only construction and release are exposed for this native type.
	/// </summary>
	public class IndexedTriangle
	{
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Takes over native; the finalizer releases it.
		/// </summary>
		internal IndexedTriangle(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		~IndexedTriangle()
		{
			// C# finalizer
			// We cannot access the IDjinee because the JIT could kill it before us.
			if (IntPtr.Zero != instance)
			{
				Djinee.IndexedTriangle_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static IndexedTriangle Get()
			{
				IntPtr native = Djinee.IndexedTriangle_DefaultCTR();
				return new IndexedTriangle(native);
			}
		}
	}

	#endregion
}
