/*
 * Wraps a native array of ShapeGeometry through a handle, offering count, indexed read, append and
 * clear. GetAt builds a fresh ShapeGeometry around each non-zero element handle, and the finalizer
 * releases the array handle once.
 */
namespace BradaTo.SDK {
public class Array_ShapeGeometry : System.Collections.Generic.IEnumerable<ShapeGeometry>, System.Collections.IEnumerable {
	public System.Collections.Generic.IEnumerator<ShapeGeometry> GetEnumerator() {
		for ( int i = 0, iEnd = Size(); i < iEnd; i++ ) {
			yield return GetAt( i );
		}
	}
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}
	public int Size() {
		int tmp_ret_0 = Djinee.Array_ShapeGeometry_Size(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public ShapeGeometry GetAt(int index) {
		nint tmp_ret_1 = Djinee.Array_ShapeGeometry_GetAt_IndexT(instance, index);
		// A zero handle gives null. Otherwise a new wrapper is made on every call, with no factory
		// lookup.
		ShapeGeometry tmp_ret_0 = System.IntPtr.Zero != tmp_ret_1 ? new ShapeGeometry( tmp_ret_1 ) : null;
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void Add(ShapeGeometry newItem) {
		// newItem is dereferenced directly, so a null argument throws before Djinee is reached.
		nint tmp_csnewItem = newItem.instance;
		Djinee.Array_ShapeGeometry_Add_ShapeGeometry(instance, tmp_csnewItem);
		System.GC.KeepAlive( this );
		System.GC.KeepAlive( newItem );
	}
	public void Clear() {
		Djinee.Array_ShapeGeometry_Clear(instance);
		System.GC.KeepAlive( this );
	}
	internal nint instance = System.IntPtr.Zero;
	internal Array_ShapeGeometry( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~Array_ShapeGeometry() {
		if( System.IntPtr.Zero != instance ) {
			// Zeroing instance after the release makes the guard skip it on any later call.
			Djinee.Array_ShapeGeometry_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static class Factory {
		public static Array_ShapeGeometry Get()
		{
			nint tmp_ret_1 = Djinee.Array_ShapeGeometry_DefaultCTR();
			Array_ShapeGeometry tmp_ret_0 = new Array_ShapeGeometry(tmp_ret_1);
			return tmp_ret_0;
		}
	}
	}
}
