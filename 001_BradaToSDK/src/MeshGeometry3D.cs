/*
 * Reads mesh data from a native mesh handle. Counts and per-index accessors cover vertices,
 * normals and UVWs, and per-segment lookups cover a material and triangle index triples. Accessors
 * hand values back through ref parameters: each copies the caller's values into locals, lets
 * Djinee overwrite them, keeps the wrapper alive, then writes the locals back. Factory.Get makes a
 * new native mesh with the default constructor, and the finalizer releases the handle once.
 */
namespace BradaTo.SDK {
public class MeshGeometry3D {
	public Guid GetID() {
		nint tmp_ret_1 = Djinee.MeshGeometry3D_GetID(instance);
		// A new SDK Guid wrapper is built on every call, and null is returned when Djinee gives a
		// zero handle.
		Guid tmp_ret_0 = System.IntPtr.Zero != tmp_ret_1 ? new Guid( tmp_ret_1 ) : null;
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public BBox3D CreateBBox3D() {
		nint tmp_ret_1 = Djinee.MeshGeometry3D_CreateBBox3D(instance);
		// Each call wraps a new native BBox3D handle in a separate BBox3D object, and a zero
		// handle gives null.
		BBox3D tmp_ret_0 = System.IntPtr.Zero != tmp_ret_1 ? new BBox3D( tmp_ret_1 ) : null;
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public int GetNumVertices() {
		int tmp_ret_0 = Djinee.MeshGeometry3D_GetNumVertices(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// The three values the caller passes in are the starting values Djinee sees. After the call
	/// returns, all three hold what Djinee wrote for vertexIndex.
	/// </summary>
	public void GetVertexAt( ref double aimX, ref double aimY, ref double aimZ, int vertexIndex ) {
		System.Double tmp_csaimX = aimX;
		System.Double tmp_csaimY = aimY;
		System.Double tmp_csaimZ = aimZ;
		Djinee.MeshGeometry3D_GetVertexAt_Float64_Float64_Float64_IndexT(instance, ref tmp_csaimX, ref tmp_csaimY, ref tmp_csaimZ, vertexIndex);
		System.GC.KeepAlive( this );
		aimX = tmp_csaimX;
		aimY = tmp_csaimY;
		aimZ = tmp_csaimZ;
	}
	public int GetNumNormals() {
		int tmp_ret_0 = Djinee.MeshGeometry3D_GetNumNormals(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// Works the same way as GetVertexAt, but the triple comes from the normal list addressed by
	/// normalIndex.
	/// </summary>
	public void GetNormalAt( ref double aimX, ref double aimY, ref double aimZ, int normalIndex ) {
		System.Double tmp_csaimX = aimX;
		System.Double tmp_csaimY = aimY;
		System.Double tmp_csaimZ = aimZ;
		Djinee.MeshGeometry3D_GetNormalAt_Float64_Float64_Float64_IndexT(instance, ref tmp_csaimX, ref tmp_csaimY, ref tmp_csaimZ, normalIndex);
		System.GC.KeepAlive( this );
		aimX = tmp_csaimX;
		aimY = tmp_csaimY;
		aimZ = tmp_csaimZ;
	}
	public int GetNumUVWs() {
		int tmp_ret_0 = Djinee.MeshGeometry3D_GetNumUVWs(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// The three coordinates come back in U, V, W order in aimU, aimV and aimW.
	/// </summary>
	public void GetUVWAt( ref double aimU, ref double aimV, ref double aimW, int uvwIndex ) {
		System.Double tmp_csaimU = aimU;
		System.Double tmp_csaimV = aimV;
		System.Double tmp_csaimW = aimW;
		Djinee.MeshGeometry3D_GetUVWAt_Float64_Float64_Float64_IndexT(instance, ref tmp_csaimU, ref tmp_csaimV, ref tmp_csaimW, uvwIndex);
		System.GC.KeepAlive( this );
		aimU = tmp_csaimU;
		aimV = tmp_csaimV;
		aimW = tmp_csaimW;
	}
	public int GetNumSegments() {
		int tmp_ret_0 = Djinee.MeshGeometry3D_GetNumSegments(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// Returns null when the segment yields a zero material handle. A found handle is released
	/// after SDK_Material.Factory returns its wrapper.
	/// </summary>
	public SDK_Material Segment_TryGetMaterial(int segmentIndex) {
		nint tmp_ret_1 = Djinee.MeshGeometry3D_Segment_TryGetMaterial_IndexT(instance, segmentIndex);
		SDK_Material tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			tmp_ret_0 = SDK_Material.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.SDK_Material_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// The result is the triangle count for one segment, which Segment_GetTrianglePositionsAt can
	/// take with segmentIndex.
	/// </summary>
	public int Segment_GetNumTrianglesAt(int segmentIndex) {
		int tmp_ret_0 = Djinee.MeshGeometry3D_Segment_GetNumTrianglesAt_IndexT(instance, segmentIndex);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	/// <summary>
	/// Writes three int index values for one triangle. segmentIndex picks the segment and
	/// triangleIndex picks the triangle within it, and both go to Djinee unchanged.
	/// </summary>
	public void Segment_GetTrianglePositionsAt( ref int aimPositionA, ref int aimPositionB, ref int aimPositionC, int segmentIndex, int triangleIndex ) {
		int tmp_csaimPositionA = aimPositionA;
		int tmp_csaimPositionB = aimPositionB;
		int tmp_csaimPositionC = aimPositionC;
		Djinee.MeshGeometry3D_Segment_GetTrianglePositionsAt_IndexT_IndexT_IndexT_IndexT_IndexT(instance, ref tmp_csaimPositionA, ref tmp_csaimPositionB, ref tmp_csaimPositionC, segmentIndex, triangleIndex);
		System.GC.KeepAlive( this );
		aimPositionA = tmp_csaimPositionA;
		aimPositionB = tmp_csaimPositionB;
		aimPositionC = tmp_csaimPositionC;
	}
	/// <summary>
	/// The bool is the native answer. The three ints are copied back whether it is true or false,
	/// so on false they hold whatever Djinee left in the locals, starting from the caller's inputs.
	/// </summary>
	public bool Segment_TryGetTriangleNormalsAt( ref int aimNormalX, ref int aimNormalY, ref int aimNormalZ, int segmentIndex, int triangleIndex ) {
		int tmp_csaimNormalX = aimNormalX;
		int tmp_csaimNormalY = aimNormalY;
		int tmp_csaimNormalZ = aimNormalZ;
		bool tmp_ret_0 = Djinee.MeshGeometry3D_Segment_TryGetTriangleNormalsAt_IndexT_IndexT_IndexT_IndexT_IndexT(instance, ref tmp_csaimNormalX, ref tmp_csaimNormalY, ref tmp_csaimNormalZ, segmentIndex, triangleIndex);
		System.GC.KeepAlive( this );
		aimNormalX = tmp_csaimNormalX;
		aimNormalY = tmp_csaimNormalY;
		aimNormalZ = tmp_csaimNormalZ;
		return tmp_ret_0;
	}
	/// <summary>
	/// Follows the same pattern as the normal lookup, returning UVW index values for the triangle
	/// together with the native success flag.
	/// </summary>
	public bool Segment_TryGetTriangleUVWsAt( ref int aimUVWA, ref int aimUVWB, ref int aimUVWC, int segmentIndex, int triangleIndex ) {
		int tmp_csaimUVWA = aimUVWA;
		int tmp_csaimUVWB = aimUVWB;
		int tmp_csaimUVWC = aimUVWC;
		bool tmp_ret_0 = Djinee.MeshGeometry3D_Segment_TryGetTriangleUVWsAt_IndexT_IndexT_IndexT_IndexT_IndexT(instance, ref tmp_csaimUVWA, ref tmp_csaimUVWB, ref tmp_csaimUVWC, segmentIndex, triangleIndex);
		System.GC.KeepAlive( this );
		aimUVWA = tmp_csaimUVWA;
		aimUVWB = tmp_csaimUVWB;
		aimUVWC = tmp_csaimUVWC;
		return tmp_ret_0;
	}
	internal nint instance = System.IntPtr.Zero;
	internal MeshGeometry3D( nint native ) {
		// Factory.Get passes the DefaultCTR result straight in, so a zero handle there trips this
		// assert.
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~MeshGeometry3D() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.MeshGeometry3D_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static class Factory {
		public static MeshGeometry3D Get()
		{
			nint tmp_ret_1 = Djinee.MeshGeometry3D_DefaultCTR();
			MeshGeometry3D tmp_ret_0 = new MeshGeometry3D(tmp_ret_1);
			return tmp_ret_0;
		}
	}
	}
}
