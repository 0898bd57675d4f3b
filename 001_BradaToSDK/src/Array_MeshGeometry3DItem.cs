/*
 * Wraps a native array of MeshGeometry3DItem through the handle kept in instance, giving count,
 * indexed read, append and clear via Djinee calls, with enumeration built on Size and GetAt.
 * Factory.Get creates an empty native array, and the finalizer hands the handle back to Djinee
 * once.
 */
namespace BradaTo.SDK {
public class Array_MeshGeometry3DItem : System.Collections.Generic.IEnumerable<MeshGeometry3DItem>, System.Collections.IEnumerable {
	public System.Collections.Generic.IEnumerator<MeshGeometry3DItem> GetEnumerator() {
		// Size is read once, when enumeration starts. With a size of 3 this yields GetAt(0),
		// GetAt(1) and GetAt(2), and a zero handle at any index comes out as a null element.
		for ( int i = 0, iEnd = Size(); i < iEnd; i++ ) {
			yield return GetAt( i );
		}
	}
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}
	public int Size() {
		int tmp_ret_0 = Djinee.Array_MeshGeometry3DItem_Size(instance);
		// KeepAlive keeps this wrapper reachable until the native call returns, so the finalizer
		// cannot release instance while Djinee is still using it.
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public MeshGeometry3DItem GetAt(int index) {
		nint tmp_ret_1 = Djinee.Array_MeshGeometry3DItem_GetAt_IndexT(instance, index);
		// Each call builds a new wrapper around the returned handle, so two reads of the same
		// index give two distinct objects.
		MeshGeometry3DItem tmp_ret_0 = System.IntPtr.Zero != tmp_ret_1 ? new MeshGeometry3DItem( tmp_ret_1 ) : null;
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void Add(MeshGeometry3DItem newItem) {
		// newItem must not be null, because reading its instance throws before the native call is
		// made.
		nint tmp_csnewItem = newItem.instance;
		Djinee.Array_MeshGeometry3DItem_Add_MeshGeometry3DItem(instance, tmp_csnewItem);
		System.GC.KeepAlive( this );
		System.GC.KeepAlive( newItem );
	}
	public void Clear() {
		Djinee.Array_MeshGeometry3DItem_Clear(instance);
		System.GC.KeepAlive( this );
	}
	internal nint instance = System.IntPtr.Zero;
	internal Array_MeshGeometry3DItem( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~Array_MeshGeometry3DItem() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.Array_MeshGeometry3DItem_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static class Factory {
		public static Array_MeshGeometry3DItem Get()
		{
			nint tmp_ret_1 = Djinee.Array_MeshGeometry3DItem_DefaultCTR();
			Array_MeshGeometry3DItem tmp_ret_0 = new Array_MeshGeometry3DItem(tmp_ret_1);
			return tmp_ret_0;
		}
	}
	}
}
