/*
 * Wraps a native array of SDK_AttributeSet behind a handle. Size and GetAt drive enumeration, Add
 * and Clear change the native contents, and elements are mapped to wrappers through
 * SDK_AttributeSet.Factory. The finalizer releases the handle once and zeroes it.
 */
namespace BradaTo.SDK {
public class Array_SDK_AttributeSet : System.Collections.Generic.IEnumerable<SDK_AttributeSet>, System.Collections.IEnumerable {
	public System.Collections.Generic.IEnumerator<SDK_AttributeSet> GetEnumerator() {
		// The iterator is lazy, so Size runs on the first MoveNext rather than when GetEnumerator
		// is called.
		for ( int i = 0, iEnd = Size(); i < iEnd; i++ ) {
			yield return GetAt( i );
		}
	}
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}
	public int Size() {
		int tmp_ret_0 = Djinee.Array_SDK_AttributeSet_Size(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public SDK_AttributeSet GetAt(int index) {
		nint tmp_ret_1 = Djinee.Array_SDK_AttributeSet_GetAt_IndexT(instance, index);
		SDK_AttributeSet tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			// When found is true, this call's handle is passed to SDK_AttributeSet_Release
			// straight away. A zero handle skips the factory and returns null.
			tmp_ret_0 = SDK_AttributeSet.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.SDK_AttributeSet_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void Add(SDK_AttributeSet newItem) {
		// Passing null sends a zero handle to Djinee rather than throwing.
		nint tmp_csnewItem = ( newItem != null ? newItem.instance : System.IntPtr.Zero );
		Djinee.Array_SDK_AttributeSet_Add_SDK_AttributeSet(instance, tmp_csnewItem);
		System.GC.KeepAlive( this );
		if( newItem != null ) { System.GC.KeepAlive( newItem ); }
	}
	public void Clear() {
		Djinee.Array_SDK_AttributeSet_Clear(instance);
		System.GC.KeepAlive( this );
	}
	internal nint instance = System.IntPtr.Zero;
	internal Array_SDK_AttributeSet( nint native ) {
		// The assert rejects a zero handle, so Factory.Get relies on DefaultCTR returning a
		// non-zero one.
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~Array_SDK_AttributeSet() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.Array_SDK_AttributeSet_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static class Factory {
		public static Array_SDK_AttributeSet Get()
		{
			nint tmp_ret_1 = Djinee.Array_SDK_AttributeSet_DefaultCTR();
			Array_SDK_AttributeSet tmp_ret_0 = new Array_SDK_AttributeSet(tmp_ret_1);
			return tmp_ret_0;
		}
	}
	}
}
